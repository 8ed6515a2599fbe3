using Garvevia.ui;

namespace Garvevia.Components.Misc
{
    /// <summary>
    /// Shows a long text, such as an interpretation, in a text window of its own.
    /// </summary>
    public static class NotepadHelper
    {
        /// <summary>
        /// Opens a window (not modal) with the text under the title; readOnly keeps the text from
        /// being edited.
        /// </summary>
        public static void ShowMessage(string text, string title, bool readOnly)
        {
            var frm = new FrmEditTxt(title, text, readOnly);
            frm.Show();
        }
    }
}
