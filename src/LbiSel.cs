/*
 * A string-to-string serializable dictionary whose base is constructed with a name: the ILibName
 * setting by default, or a given alias.
 */
using System.Windows.Forms;

using System.CodeDom.Compiler;


using Garvevia;

namespace Garvevia
{
    /// <summary>
    /// Контейнер наборов интерпретаций
    /// </summary>
    public class LbiSel : SerializableDictionary<string, string>
    {
        public LbiSel() : base(Garvevia.Properties.Settings.Default.ILibName)
        {}

        public LbiSel(string LbiAlias) : base(@LbiAlias)
        {}
    }
}
