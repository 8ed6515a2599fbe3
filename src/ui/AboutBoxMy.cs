using System;
using System.Reflection;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// About box: product, version, edition of the licence and copyright.
    /// </summary>
    internal partial class AboutBoxMy : Form
    {
        public AboutBoxMy(LicenseKeeper lic)
        {
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            Text = string.Format("{0} {1}", Str.GetResourceString("About", "About"), Application.ProductName);
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = string.Format("{0} {1}", Str.GetResourceString("Version", "Version"), Application.ProductVersion);
            lblEdition.Text = lic.Edition;
            lblCompany.Text = Application.CompanyName;
            var copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));
            lblCopyright.Text = copyright?.Copyright ?? "";
        }
    }
}
