using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Garvevia.ui
{
    partial class FrmCalendarPH : FrmTableBase
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.BindingSource bsList;

        private Adv.Windows.Forms.DataGridViewSv dgvList;
        private System.Windows.Forms.ToolStrip tsCalPH;
        private System.Windows.Forms.ToolStripButton tsbPH;
        private System.Windows.Forms.ToolStripButton tsbTT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn DW;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hour24;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayNight;
        private System.Windows.Forms.DataGridViewTextBoxColumn HourLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhSymb;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhRuler;
        private System.Windows.Forms.DataGridViewTextBoxColumn TattvaNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tattva;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalendarPH));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
            this.DW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hour24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayNight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HourLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhSymb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhRuler = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TattvaNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tattva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsCalPH = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslFilter = new System.Windows.Forms.ToolStripLabel();
            this.tsbPH = new System.Windows.Forms.ToolStripButton();
            this.tsbTT = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.tsCalPH.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DW,
            this.Date,
            this.Time,
            this.Hour24,
            this.PhNum,
            this.DayNight,
            this.HourLen,
            this.PhSymb,
            this.PhRuler,
            this.TattvaNum,
            this.Tattva});
            this.dgvList.ColumnOrderRestored = true;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dgvList_CellToolTipTextNeeded);
            this.dgvList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvList_RowsAdded);
            // 
            // DW
            // 
            this.DW.DataPropertyName = "Date";
            dataGridViewCellStyle5.Format = "";
            this.DW.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.DW, "DW");
            this.DW.Name = "DW";
            this.DW.ReadOnly = true;
            this.DW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            dataGridViewCellStyle6.Format = "";
            this.Date.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.DataPropertyName = "Date";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "";
            this.Time.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Time, "Time");
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Hour24
            // 
            this.Hour24.DataPropertyName = "PhNum24";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Hour24.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.Hour24, "Hour24");
            this.Hour24.Name = "Hour24";
            this.Hour24.ReadOnly = true;
            this.Hour24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PhNum
            // 
            this.PhNum.DataPropertyName = "PhNum";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PhNum.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.PhNum, "PhNum");
            this.PhNum.Name = "PhNum";
            this.PhNum.ReadOnly = true;
            this.PhNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DayNight
            // 
            this.DayNight.DataPropertyName = "DayNight";
            resources.ApplyResources(this.DayNight, "DayNight");
            this.DayNight.Name = "DayNight";
            this.DayNight.ReadOnly = true;
            this.DayNight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HourLen
            // 
            this.HourLen.DataPropertyName = "HourLen";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "";
            this.HourLen.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.HourLen, "HourLen");
            this.HourLen.Name = "HourLen";
            this.HourLen.ReadOnly = true;
            this.HourLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PhSymb
            // 
            this.PhSymb.DataPropertyName = "PhSymb";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PhSymb.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.PhSymb, "PhSymb");
            this.PhSymb.Name = "PhSymb";
            this.PhSymb.ReadOnly = true;
            this.PhSymb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PhRuler
            // 
            this.PhRuler.DataPropertyName = "PhRuler";
            resources.ApplyResources(this.PhRuler, "PhRuler");
            this.PhRuler.Name = "PhRuler";
            this.PhRuler.ReadOnly = true;
            this.PhRuler.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TattvaNum
            // 
            this.TattvaNum.DataPropertyName = "TattvaNum";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TattvaNum.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.TattvaNum, "TattvaNum");
            this.TattvaNum.Name = "TattvaNum";
            this.TattvaNum.ReadOnly = true;
            this.TattvaNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Tattva
            // 
            this.Tattva.DataPropertyName = "Tattva";
            resources.ApplyResources(this.Tattva, "Tattva");
            this.Tattva.Name = "Tattva";
            this.Tattva.ReadOnly = true;
            this.Tattva.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tsCalPH
            // 
            this.tsCalPH.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tslFilter,
            this.tsbPH,
            this.tsbTT});
            resources.ApplyResources(this.tsCalPH, "tsCalPH");
            this.tsCalPH.Name = "tsCalPH";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tslFilter
            // 
            this.tslFilter.Name = "tslFilter";
            resources.ApplyResources(this.tslFilter, "tslFilter");
            // 
            // tsbPH
            // 
            this.tsbPH.CheckOnClick = true;
            this.tsbPH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbPH, "tsbPH");
            this.tsbPH.Name = "tsbPH";
            this.tsbPH.Click += new System.EventHandler(this.tsbPH_Click);
            // 
            // tsbTT
            // 
            this.tsbTT.CheckOnClick = true;
            this.tsbTT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbTT, "tsbTT");
            this.tsbTT.Name = "tsbTT";
            this.tsbTT.Click += new System.EventHandler(this.tsbPH_Click);
            // 
            // FrmCalendarPH
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.tsCalPH);
            this.Name = "FrmCalendarPH";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCalendarPH_FormClosing);
            this.Controls.SetChildIndex(this.dgvList, 0);
            this.Controls.SetChildIndex(this.tsCalPH, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.tsCalPH.ResumeLayout(false);
            this.tsCalPH.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
