using System;
using System.ComponentModel;

namespace Garvevia
{
    /// <summary>
    /// Технические занчения для свойства и ComboBox и описание в выпадающем списке
    /// </summary>
    public class EnumItem<T>
    {
        /// <summary>
        /// Тех. знач. перечисления
        /// </summary>
        T _enumValue;

        /// <summary>
        /// Описание ToString
        /// </summary>
        string _description;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="enumValue">Тех. знач. перечисления</param>
        /// <param name="description">Описание ToString</param>
        public EnumItem(T enumValue, string description)
        {
            _enumValue = enumValue;
            _description = description;
        }

        /// <summary>
        /// Тех. знач. перечисления
        /// </summary>
        public T EnumValue
        {
            get { return _enumValue; }
            set { _enumValue = value;  }
        }
        /// <summary>
        /// Описание ToString
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Возвращает ресурсную строку описания к EnumItem. Для этого необходимо обозначить 
        /// атрибут к каждой записи в Enum
        /// </summary>
        /// <param name="enumItem">Запись в Enum по которой требуется получить описание</param>
        /// <returns>Описание когорое записано в ресурсах</returns>
        public static string GetEnumDescription(T enumItem)
        {
            // A value with no named member, such as an undefined number or a combination of flags,
            // has no matching field, so an empty description is returned.
            System.Reflection.FieldInfo fieldInfo = enumItem.GetType().GetField(enumItem.ToString());
            if (fieldInfo == null)
                return "";
            // The Description text is used as a resource key, not shown as it is; without the
            // attribute, the member name itself is looked up.
            DescriptionAttribute[] attributes =
                (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length > 0)
                return Str.GetResourceString(attributes[0].Description);
            return Str.GetResourceString(enumItem.ToString());
        }
    }
}
