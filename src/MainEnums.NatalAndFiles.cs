using System.Xml.Serialization;

namespace Garvevia
{
	#region Перечисления, в том числе вспомогательные

	#region  == Главная вкладка окна свойств


	/// <summary> Варианты гестационного возраста </summary> 
	public enum GestationalAge
	{
		GestationalAge6,
		GestationalAge7,
		GestationalAge8,
		GestationalAge9,
		GestationalAge10,
	}


	/// <summary> Полы </summary> 
	public enum GenderType : byte
	{
		Unknown,
		Male,
		Female,
	}



	/// <summary> Варианты оси натальной карты </summary> 
	public enum NatalAxis
	{
        NAClassicRule,  // по методу чётности домов
		/// <summary>
		/// The Description reuses the PreNatalAxis member name, so both enums share one text key.
		/// </summary>
		[System.ComponentModel.Description("PNAsc")]NAAsc = 2, // всегда Восток
        [System.ComponentModel.Description("PNDsc")]NADsc, // всегда Запад
        [System.ComponentModel.Description("PNNearest")]NANearest   // ближайшая ось - Восток или Запад
    }
	#endregion

	#region == Вкладка отображения таблиц


    /// <summary> Варианты имён узлов. Используется также в кнопках Flag и нескольких настройках </summary>
    public enum NodesNameStyle
	{
		[System.ComponentModel.Description("LunarNodes")]Western,
		[System.ComponentModel.Description("RahuKetu")]Indian
	}
	#endregion
	#endregion


	#region == Остальные перечисления

	#region == Хранение

	/// <summary> Интерфейс объектов, хранимых в файлах </summary>
	public interface IFileBased
	{
		string Name { get; set; }
		string Title { get; }


		bool Saved { get; set; }
		bool CheckSaved();
		
		bool SaveToFile(string path);
		
		bool Save(string name);
		bool Save();
		
		string SaveAs();
		
		bool FileExists(string name);
		void DeleteFile();
		
		string NewFile(System.Collections.Generic.IList<string> fileList);
		
		bool Delete(System.Collections.Generic.IList<string> fileList);
	}



	/// <summary> Интерфейс файлов, идентифицируемых по расширению </summary>
	public interface IFlatFileBased : IFileBased
	{
		/// <summary> Расширение файла. </summary>
		string FileExt { get; }

		string NewName { get; }
		string DefaultPath { get; }
		string AppPath { get; }

		bool LoadFromFile(string path);
		
		bool Load(string name);
		bool Load();
		
		void Clear();
	}
	#endregion



	/// <summary> Часть имени </summary>
	public enum NamePart
	{
        FirstName,
        SecondName,
        MiddleName
	}



	/// <summary> Одно из предопределённых назначений библиотеки файлов </summary>
	public enum LibSection
	{
		Main,		// Главные данные
		Degrees,		// Для вычислений на градусах
		DegreesOfHouses,	// На градусах домов
		Stars,		// Для звёзд
		Options		// Остальное
	}



	/// <summary> Назначения языков </summary>
	public enum LocaleKind
	{
		Default,	// установка по умолчанию
		UI,			// интерфейс пользователя
		Text,		// интерпретация
	}



	/// <summary> Вариант составления мидплейса </summary> 
    public enum PlaceComposing : byte
    {
        [System.ComponentModel.Description("Middle Place")]MiddlePlace,           // среднеарифметическое место
        [System.ComponentModel.Description("Place Of Contact")]PlaceOfContact,            // место контакта
    }
    #endregion
}
