/*
 * A Windows Forms control with three checklists that choose which aspect types, major/minor groups
 * and exact/inexact groups are used. Each list's ItemCheck handler writes the new state into its
 * backing store and raises FilterChanged unless a bulk update is in progress. The property setters
 * replace a store and push its values back into the list. The check-all and uncheck-all buttons
 * set every item and then raise the event once.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia
{
    // этот контрол не является контейнером

    /// <summary>
    /// UserControl для задания фильтра по аспектам
    /// </summary>
    public class AspectsFilter: UserControl
    {
        /// <summary>
        /// The order of this list fixes the mapping: item i of clbAspectType stands for _atList[i].
        /// </summary>
        IList<EnumItem<AspType>> _atList = EnumList<AspType>.GetEnumItemList();
        EDictionary<AspType, Boolean> _useAspects = new EDictionary<AspType, Boolean>(true);
        /// <summary>
        /// Index 0 and 1 match the two items of clbMajMin in resource order. The same holds for
        /// _useAspExact and clbExact.
        /// </summary>
        Boolean[] _useAspMajor = new Boolean[2];
        Boolean[] _useAspExact = new Boolean[2];

        /// <summary>
        /// Свойство отобажения фильтра по точным/неточным аспектам
        /// </summary>
        public Boolean ExactFilterVisible
        {
            get { return clbExact.Visible; }
            set { clbExact.Visible = value; }
        }

        /// <summary>
        /// Признаки использования аспектов. Если true, то аспект используется при составлении связей.
        /// </summary>
        public EDictionary<AspType, Boolean> UseAspects
        {
            get { return _useAspects; }
            set
            {
                // The caller's dictionary itself is stored. Later clicks write into it, and it
                // needs an entry for every AspType in _atList.
                _useAspects = value;
                // Each item whose state changes fires ItemCheck. That writes the same value back
                // and raises FilterChanged, since _massUpdate is not set here.
                for (Int32 i = 0; i < clbAspectType.Items.Count; i++)
                    clbAspectType.SetItemChecked(i, _useAspects[_atList[i].EnumValue]);
            }
        }

        /// <summary>
        /// Признаки использования мажорных/минорных аспектов. Если true, то аспект используется при составлении связей.
        /// </summary>
        public Boolean[] UseAspMajor
        {
            get { return _useAspMajor; }
            set
            {
                // The array is stored, not copied, and must have at least two elements or the loop
                // throws.
                _useAspMajor = value;
                for (Int32 i = 0; i < 2; i++) clbMajMin.SetItemChecked(i, _useAspMajor[i]);
            }
        }

        /// <summary>
        /// Признаки использования точных/неточных аспектов. Если true, то аспект используется при составлении связей.
        /// </summary>
        public Boolean[] UseAspExact
        {
            get { return _useAspExact; }
            set
            {
                _useAspExact = value;
                for (Int32 i = 0; i < 2; i++) clbExact.SetItemChecked(i, _useAspExact[i]);
            }
        }

        public event EventHandler FilterChanged;

        void OnFilterChanged() { FilterChanged?.Invoke(this, new EventArgs()); }
        #region region конструкторы и dispose
        public AspectsFilter()
        {
            InitializeComponent();
            // The resource strings put in by the designer are replaced by enum descriptions, so
            // list indexes follow _atList.
            clbAspectType.Items.Clear();
            // Checking items here fires ItemCheck. The flag keeps FilterChanged from firing while
            // the control is still being built.
            _massUpdate = true;
            foreach (EnumItem<AspType> et in _atList)
                clbAspectType.SetItemChecked(clbAspectType.Items.Add(et.Description), _useAspects[et.EnumValue]);

            _massUpdate = false;

            // The handler is called directly because BackColorChanged only fires on a later
            // change. This applies the starting colour.
            AspectsFilter_BackColorChanged(this, null);
        }

        void UseAspSetValue(Boolean newValue)
        {
            _massUpdate = true;
            // ItemCheck updates the backing stores item by item. With _massUpdate set they stay
            // quiet, so the event below fires only once.
            for (Int32 i = 0; i < clbAspectType.Items.Count; i++) clbAspectType.SetItemChecked(i, newValue);
            for (Int32 i = 0; i < 2; i++) clbExact.SetItemChecked(i, newValue);
            for (Int32 i = 0; i < 2; i++) clbMajMin.SetItemChecked(i, newValue);
            _massUpdate = false;
            OnFilterChanged();
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            UseAspSetValue(true);
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            UseAspSetValue(false);
        }

        /// <summary>
        /// цвет элементов в соответствие с цветом формы
        /// </summary>
        private void AspectsFilter_BackColorChanged(object sender, EventArgs e)
        {
            // Substitutes the window colour for Transparent, since list boxes do not accept a
            // transparent BackColor and the setter would throw.
            var newCol = this.BackColor == Color.Transparent ? SystemColors.Window : this.BackColor;
            clbAspectType.BackColor = newCol;
            clbMajMin.BackColor = newCol;
            clbExact.BackColor = newCol;
        }

        private Boolean _massUpdate;

        private void clbAspectType_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state is applied, so e.NewValue is used rather than the
            // list's current state.
            _useAspects[_atList[e.Index].EnumValue] = e.NewValue == CheckState.Checked;
            if (!_massUpdate) OnFilterChanged();
        }

        private void clbMajMin_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            _useAspMajor[e.Index] = e.NewValue == CheckState.Checked;
            if (!_massUpdate) OnFilterChanged();
        }

        private void clbExact_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            _useAspExact[e.Index] = e.NewValue == CheckState.Checked;
            if (!_massUpdate) OnFilterChanged();
        }

        /// <summary>
        /// Сброс выделения. Если не сбросить выбор может выделиться серый прямоугольник
        /// при таком выделении есть вероятность некорректного сохранения положения указателя
        /// мыши
        /// </summary>
        private void clbAspectType_Leave(object sender, EventArgs e)
        {
            // This handler is shared by all three lists, so it works on whichever list raised
            // Leave.
            if (sender is CheckedListBox) ((CheckedListBox)sender).SelectedIndex = -1;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AspectsFilter));
            this.grpAspects = new GroupBox();
            this.btnUncheckAll = new Button();
            this.btnCheckAll = new Button();
            this.clbExact = new CheckedListBox();
            this.clbAspectType = new CheckedListBox();
            this.clbMajMin = new CheckedListBox();
            this.grpAspects.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAspects
            // 
            resources.ApplyResources(this.grpAspects, "grpAspects");
            this.grpAspects.Controls.Add(this.btnUncheckAll);
            this.grpAspects.Controls.Add(this.btnCheckAll);
            this.grpAspects.Controls.Add(this.clbExact);
            this.grpAspects.Controls.Add(this.clbAspectType);
            this.grpAspects.Controls.Add(this.clbMajMin);
            this.grpAspects.Name = "grpAspects";
            this.grpAspects.TabStop = false;
            // 
            // btnUncheckAll
            // 
            resources.ApplyResources(this.btnUncheckAll, "btnUncheckAll");
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // btnCheckAll
            // 
            resources.ApplyResources(this.btnCheckAll, "btnCheckAll");
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // clbExact
            // 
            resources.ApplyResources(this.clbExact, "clbExact");
            this.clbExact.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbExact.CheckOnClick = true;
            this.clbExact.CausesValidation = false;
            this.clbExact.FormattingEnabled = true;
            this.clbExact.Items.AddRange(new object[]{resources.GetString("clbExact.Items"), resources.GetString("clbExact.Items1")});
            this.clbExact.Name = "clbExact";
            this.clbExact.ItemCheck += new ItemCheckEventHandler(this.clbExact_ItemCheck);
            this.clbExact.Leave += new EventHandler(this.clbAspectType_Leave);
            // 
            // clbAspectType
            // 
            resources.ApplyResources(this.clbAspectType, "clbAspectType");
            this.clbAspectType.BackColor = System.Drawing.SystemColors.Window;
            this.clbAspectType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbAspectType.CheckOnClick = true;
            this.clbAspectType.CausesValidation = false;
            this.clbAspectType.Items.AddRange(new object[]{resources.GetString("clbAspectType.Items"), resources.GetString("clbAspectType.Items1"), resources.GetString("clbAspectType.Items2"), resources.GetString("clbAspectType.Items3"), resources.GetString("clbAspectType.Items4"), resources.GetString("clbAspectType.Items5"), resources.GetString("clbAspectType.Items6"), resources.GetString("clbAspectType.Items7"), resources.GetString("clbAspectType.Items8"), resources.GetString("clbAspectType.Items9"), resources.GetString("clbAspectType.Items10")});
            this.clbAspectType.Name = "clbAspectType";
            this.clbAspectType.ItemCheck += new ItemCheckEventHandler(this.clbAspectType_ItemCheck);
            this.clbAspectType.Leave += new EventHandler(this.clbAspectType_Leave);
            // 
            // clbMajMin
            // 
            resources.ApplyResources(this.clbMajMin, "clbMajMin");
            this.clbMajMin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbMajMin.CheckOnClick = true;
            this.clbMajMin.CausesValidation = false;
            this.clbMajMin.FormattingEnabled = true;
            this.clbMajMin.Items.AddRange(new object[]{resources.GetString("clbMajMin.Items"), resources.GetString("clbMajMin.Items1")});
            this.clbMajMin.Name = "clbMajMin";
            this.clbMajMin.ItemCheck += new ItemCheckEventHandler(this.clbMajMin_ItemCheck);
            this.clbMajMin.Leave += new EventHandler(this.clbAspectType_Leave);
            // 
            // AspectsFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpAspects);
            this.Name = "AspectsFilter";
            this.BackColorChanged += new System.EventHandler(this.AspectsFilter_BackColorChanged);
            this.grpAspects.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private GroupBox grpAspects;
        private Button btnUncheckAll;
        private Button btnCheckAll;
        private CheckedListBox clbExact;
        private CheckedListBox clbAspectType;
        private CheckedListBox clbMajMin;
    }
}
