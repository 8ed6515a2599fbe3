using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;



namespace Garvevia
{
// Активные карты, объектные наборы, таблицы аспектов и астроциклы для ячеек 0..N.
// Ссылки на активные карты и объектные наборы переключаемы - работа с ними адресуется в рамках класса.

	public static class Desk
	{
		public static readonly byte numCharts 	= 2;
		/// <summary>
		/// Slots 0 and 1 hold each chart against itself, and slot 2 holds chart 0 against chart 1.
		/// </summary>
		public static readonly byte numAspTbl 	= (byte)(numCharts + 1);
		private static bool _reset 				= true;

		public static WorkingList WorkList;
		public static Chart[] Charts;
		public static AspectTable[] AspTbl;
		public static AspectPoints Apoints;
		public static ObjSetChart[] Objs;
		public static Timer LiveTimer;
		public static AstroCycles[] Acal;
		public static bool WorkListBound = true;


		public static Dictionary<Body, Degree?>[] House2pos = new Dictionary<Body, Degree?>[numCharts];
		/// <summary>
		/// These lists are only cleared and refilled, never replaced, so bound controls keep the
		/// same instances.
		/// </summary>
		public static BindingList<PositionOfBody>[] CoorList = new BindingList<PositionOfBody>[numCharts];
		

//-------------------
		public static event EventHandler ActiveChartsChanged;
		private static void OnActiveChartsChanged()
		{
			ActiveChartsChanged?.Invoke(Charts, EventArgs.Empty);
			// Only the first notification after Reset() sees _reset set. Until then Recalc ignores
			// keepCurrentSettings and reloads the object set and aspect points.
			_reset = false;
		}

		static Desk()
		{
			Charts = new Chart[numCharts];
			AspTbl = new AspectTable[numAspTbl];
			Objs = new ObjSetChart[numCharts];
			Acal = new AstroCycles[numCharts];
			for (int i = 0; i < numCharts; i++)
			{
				House2pos[i] = new Dictionary<Body, Degree?>();
				CoorList[i] = new BindingList<PositionOfBody>();
			}
		}

		public static void Load()
		{
			WorkingList.Load(out WorkList);
			
			// Если что-то не загрузится - Воркшит кривой
			try
			{
				// Both cells load without events and listeners get a single notification. If
				// either load fails, both cells are cleared.
				Desk.ApplyWLChanges(0, false, false, false, true);
				Desk.ApplyWLChanges(1, false, false, false, true);
				Desk.OnActiveChartsChanged();
			}
			catch (Exception ex)
			{
				Desk.WorkList.active[0] = -1;
				Desk.WorkList.active[1] = -1;
				Misc.ExceptionMessage(ex);
			}

			// The grid is refreshed before the list's own handler listens: its Reset would point slot 0 at
			// the last chart, away from the chart the desk has just loaded for it.
			Desk.WorkList.ChartList.ResetBindings();
			Desk.WorkList.EnableChartListChanged(true);
		}
		
//-------
	// Индекс второй ячейки для указанной.
		public static int GetSecondIndex(int currentIndex) { return currentIndex == 0 ? 1 : 0; }

		
		#region Регенерация CoorList

		// Позиции в списке CoorList вычисляются с учетом установок объектного набора из Objs[i]
		// Группы тел разделяются особой позицией; последний разделитель удаляется.
		private static void CoorListUpdate(int chartIndex)
		{
			// Change events are suspended while the list is rebuilt, so bound controls get one
			// reset instead of one notification per item.
			CoorList[chartIndex].RaiseListChangedEvents = false;
			CoorList[chartIndex].Clear();

			int j = GetSecondIndex(chartIndex);

			ObjSet[] objs = new ObjSet[6];
			objs[0] = new ObjSet(BodyGroup.Planets
				.Union(BodyGroup.OtherBodies)
				.Union(BodyGroup.LunarNodes)
				.Union(BodyGroup.BwMoons));
			objs[1] = new ObjSet(BodyGroup.Houses);
			objs[2] = new ObjSet(BodyGroup.Asteroids.Except(BodyGroup.OtherBodies));
			objs[3] = new ObjSet(BodyGroup.Hamburgers);
			objs[4] = new ObjSet(BodyGroup.Fictive.Except(BodyGroup.OtherBodies));
			objs[5] = new ObjSet(Charts[chartIndex].Objs.List);
			// The last set is skipped here because it collects whatever the other groups did not
			// take.
			for (int i = 0; i < objs.Length - 1; i++)
			{
				objs[i].IntersectWith(Charts[chartIndex].Objs.List);
				objs[objs.Length - 1].ExceptWith(objs[i]);
			}
			// В последний набор попадают тела объектного набора, не вошедшие в остальные группы.

			// Условный фильтр оставляет только точки карты.
			if(Config.My.ConditionalFilter)
				for (int k = 0; k < objs.Length; k++)
					objs[k].IntersectWith(Desk.Apoints.Points[chartIndex]);

			for (int i = 0; i < objs.Length; i++)
			{
				if (objs[i].Count <= 0)
					continue;

				foreach (Body b in objs[i])
				{
					if (Charts[chartIndex].Enabled(b)) // Флаг интерпретации для объектов в наборе указывает на возможность отображения.
					{
						// In the house coordinate system, members of the houses group are shown as
						// the body whose number is 64 higher (b - Asc + Aries).
						Body o = Config.My.SysCoor == SysCoord.Houses && i == 1 ? (Body)((int)b - (int)Body.Asc + (int)Body.Aries) : b;
						Degree? res = Charts[chartIndex].InHouse2(o, Charts[j]);
						CoorList[chartIndex].Add(new PositionOfBody(o,
							Charts[chartIndex].Coor(o), Charts[chartIndex].Eps,
							res.HasValue ? (double?)res : null, "") { Flags = Charts[chartIndex].HNFlags });
						// У каждого тела проставлен Flags карты.
					}
				}

				// A separator follows every non-empty group, even when Enabled hid all of its
				// bodies. The trailing separator is dropped below.
				CoorList[chartIndex].Add(new PositionOfBody(Body.None, 23.5));
			}

			if (CoorList[chartIndex].Count > 0)
				CoorList[chartIndex].RemoveAt(CoorList[chartIndex].Count - 1);

			CoorList[chartIndex].RaiseListChangedEvents = true;
			CoorList[chartIndex].ResetBindings();
		}

		private static void CoorListHouse2Update(int chartIndex)
		{
			if (Charts[chartIndex] == null)
				return; // Удаление карты - CL обновится после установки поля = null

			int j = GetSecondIndex(chartIndex); // Номер 2-ой карты в массиве

			foreach (PositionOfBody px in CoorList[chartIndex])
			{
				// Separators are skipped, and in the house coordinate system H2 keeps its current
				// value.
				if (px.Obj != Body.None && Config.My.SysCoor != SysCoord.Houses)
					px.H2 = Charts[chartIndex].InHouse2(px.Obj, Charts[j]);
			}
		}
		#endregion

		/// <summary>
		/// Загрузка карты в поле для вычислений калькулятора</summary>
		private static void AssignChart(ChartInfo ci, int chartsIndex)
		{
			if (ChartTypeGroup.EventCharts.Contains(ci.Type))
			{
				// An event chart without an event time is pre-calculated before the Chart is
				// built.
				if (ci.EventDT == null)
					ci.PreCalc();
			}

			Charts[chartsIndex] = new Chart(ci, Charts[chartsIndex]);
		}
		private static void AssignChartWL(int listIndex, int chartsIndex)
		{
			// A negative index leaves the cell as it is, since ApplyWLChanges has already cleared
			// it.
			if (listIndex >= 0)
			{
				if (listIndex >= WorkList.ChartList.Count)
					throw new IndexOutOfRangeException();
				if (chartsIndex < 0 || chartsIndex >= numCharts)
					throw new IndexOutOfRangeException();
				AssignChart(WorkList.ChartList[listIndex], chartsIndex);
			}
		}
		/// <summary>
		/// Убрать активную карту для соответствующей ячейки.
		/// </summary>
		private static void DeactivateChart(int chartIndex)
		{
			int j = GetSecondIndex(chartIndex); // Номер 2-ой карты в массиве

			Charts[chartIndex] = null;
			// The remaining chart's second-house column is refreshed against the now empty cell.
			CoorListHouse2Update(j);

			if (Charts[0] != null)
				Config.LoadInterpretation(Charts[0].TypeExt);
		}
		/// <summary>
		/// Загружает карту из ЛК по индексу в массиве (0 или 1); 
		/// Пересчитывает нужные таблицы и списки в соответствии с новыми Charts.
		/// При обмене ячеек карты не пересчитываются.</summary>
		private static void ApplyWLChanges(int chartIndex, bool swap, bool raiseEvents = true,
			bool keepCurrentSettings = false, bool calcStars = true)
		{
			int j = GetSecondIndex(chartIndex);
			bool calcChart = false;

			if (WorkList.active[chartIndex] >= 0)
				calcChart = true;
			else
				DeactivateChart(chartIndex);

			if (swap)
			{
				// A swap only exchanges the existing charts and calendars, so neither chart nor
				// its calendar is recalculated. Both cells still get new object sets, aspect
				// tables and coordinate lists.
				Misc.SwapArrayElements(Charts, chartIndex, j);
				Misc.SwapArrayElements(Acal, chartIndex, j);
				calcChart = false;
				Recalc(j, calcChart, keepCurrentSettings, calcStars);
			}
			else
				AssignChartWL(WorkList.active[chartIndex], chartIndex);

			Recalc(chartIndex, calcChart, keepCurrentSettings, calcStars);

			WorkListBound = true;
			if (raiseEvents) OnActiveChartsChanged();
		}

		/// <summary> 
		/// Финальная функция, пересчета настроек ОС и объектов (COOR) ОС
		/// calcChart - Означает необходимость пересчета карты. 
		/// keepCurrentSettings - сохранить текущие объектный набор, точки аспектов и таблицы аспектов
		/// calcStars - при этом будет выполнен расчет звезд гороскопа.
		/// </summary>
		private static void Recalc(int chartIndex, bool calcChart, bool keepCurrentSettings = false, bool calcStars = true)
		{
			if (Charts[chartIndex] == null) // Если карты == null - не вычислена - то и список не создавать
				return;

			if (_reset)
				keepCurrentSettings = false;

			if (!keepCurrentSettings)
			{
				string objSetName = Config.My.GetObjSetName(Charts[chartIndex].MeanType, chartIndex == 0);
				// The object set is reloaded only on reset or when the configured name differs.
				if (_reset || Objs[chartIndex]?.Name != objSetName)
				{
					Objs[chartIndex] = new ObjSetChart(objSetName);
					Objs[chartIndex].Load();
				}
			}

			Charts[chartIndex].Objs = Objs[chartIndex];
			if (calcChart)
			{
				Charts[chartIndex].Calc(true);
				if (ChartTypeGroup.IsInGroup(Charts[chartIndex].Type, ChartTypeGroup.SymbolicCharts))
					Acal[chartIndex] = null;
				else
				{
					if (Acal[chartIndex] == null)
						Acal[chartIndex] = new AstroCycles(Charts[chartIndex]);
					else
						Acal[chartIndex].AssignChart(Charts[chartIndex]);

					Acal[chartIndex].MoonGlyphMode = (AstroCycles.MoonGlyphKind)Properties.Settings.Default.AstroClockMoonMode;
					// The astro-clock bit is removed from the displayed items, but the full option
					// set still decides what is calculated.
					Acal[chartIndex].DisplayItemsFlags = Config.My.CalendarOptions & ~AstroCycles.DisplayFlags.AstroClk;
					Acal[chartIndex].CalculationFlags = AstroCycles.DisplayFlagsToCalc(Config.My.CalendarOptions);

					// When no item is displayed, the calendar is reset rather than calculated.
					if (Acal[chartIndex].DisplayItemsFlags != 0)
						Acal[chartIndex].Calc((EDateTime)null);
					else
						Acal[chartIndex].Reset();
				}
			}

			if (!keepCurrentSettings)
			{
				if (_reset || Apoints == null || Apoints.Name != Config.My.APointsName)
					Apoints = new AspectPoints(Config.My.APointsName);
			}

			// With two charts, the cross table in slot 2 and both coordinate lists are rebuilt,
			// because each list's second-house column depends on the other chart.
			if (TwoChartsSelected)
			{
				Apoints.Assign(Charts[0], Charts[1]);

				// Keeping settings reuses the SA of the table already in slot 2, so that slot must
				// be filled by an earlier call.
				if (!keepCurrentSettings) AspTbl[2] = new AspectTable(Charts[0], Charts[1], Apoints);
				else AspTbl[2] = new AspectTable(AspTbl[2].SA, Charts[0], Charts[1], Apoints);

				for (int i = 0; i < numCharts; i++)
					CoorListUpdate(i);

				// Перезагрузить настройки интерпретации для обеих карт
				if (!keepCurrentSettings)
					Config.LoadInterpretation(Charts[0].TypeExt, Charts[1].TypeExt);
			}
			else
			{
				Apoints.Assign(Charts[chartIndex], Charts[chartIndex]);
				CoorListUpdate(chartIndex);

				if (!keepCurrentSettings && Charts[0] != null)
					Config.LoadInterpretation(Charts[0].TypeExt);
			}

			if (keepCurrentSettings)
				AspTbl[chartIndex] = new AspectTable(AspTbl[chartIndex].SA, Charts[chartIndex], Charts[chartIndex],
					Apoints);
			else
				AspTbl[chartIndex] = new AspectTable(Charts[chartIndex], Charts[chartIndex], Apoints);

			// Stars are calculated from the SA of this chart's own aspect table, so this must
			// follow the table rebuild above.
			if (calcChart && calcStars)
				Charts[chartIndex].CalcStars(AspTbl[chartIndex].SA);
		}


		/// <summary> Ручное обновление... </summary>
		public static void Invalidate(bool setWorkListBound = false, bool keepCurrentSettings = false, bool calcStars = true)
		{
			if (setWorkListBound)
			{
				WorkListBound = true;
				for (int i = 0; i < numCharts; i++)
				{
					ApplyWLChanges(i, false, false,
						keepCurrentSettings, calcStars);
				}

				OnActiveChartsChanged();
			}
			else
			{
				for (int i = 0; i < numCharts; i++)
					Recalc(i, true, keepCurrentSettings, calcStars);
				OnActiveChartsChanged();
			}
		}
		public static void Invalidate(int chartIndex, bool keepCurrentSettings = false, bool calcStars = true)
		{
			int i = chartIndex == 0 ? 1 : 0;
			// If the other chart is inherited from this one, it must change too, so every cell is
			// recalculated.
			if (TwoChartsSelected && Charts[i].IsInheritedFrom(Charts[chartIndex]))
				Invalidate(false, keepCurrentSettings, calcStars);
			else
			{
				if (WorkListBound)
					ApplyWLChanges(chartIndex, false, false, keepCurrentSettings, calcStars); 
				else
					Recalc(chartIndex, true, keepCurrentSettings, calcStars);
				
				OnActiveChartsChanged();
			}
		}


		public static void RefreshCoorList()
		{
			for (int i = 0; i < numCharts; i++)
			{
				if (Charts[i] == null)
					continue;
				CoorListUpdate(i);   
			}
		}


		/// <summary>
		/// Без первой карты ничего не меняется; без второй - вторая ячейка освобождается.</summary>
		public static void ApplyCharts(ChartInfo ci1, ChartInfo ci2 = null)
		{
			if (ci1 == null)
				return;

			AssignChart(ci1, 0); Recalc(0, true);

			if (ci2 != null)
			{ AssignChart(ci2, 1); Recalc(1, true); }
			else if (TwoChartsSelected)
				DeactivateChart(1);
			
			// Charts applied directly are no longer tied to the working list. Invalidate then
			// recalculates them in place instead of reloading from the list.
			WorkListBound = false;
			OnActiveChartsChanged();
		}
		/// <summary> used on save current circumstances </summary>
		public static void Reset()
		{
			_reset = true;
		}


		#region Работа с активными ChartInfo в воркшите

		/// <summary> Применить загрузку карт из Workshit </summary>
		public static int Active1
		{
			set
			{
				if (value != WorkList.active[0])
				{
					// A chart type that is not allowed is ignored silently.
					if (value >= 0 && !ChartTypeGroup.CheckAllowed(WorkList.ChartList[value].Type, WorkList.ChartList[value].TypeName))
						return;
					bool swap;
					// The indices are saved so that a failed load restores both cells.
					int[] oldValues = (int[])WorkList.active.Clone();
					// Choosing the chart already shown in cell 1 makes the two cells exchange
					// charts, and ApplyWLChanges then swaps rather than reloads.
					if (value == WorkList.active[1])
					{ WorkList.active[1] = WorkList.active[0]; swap = true; }
					else
						swap = false;
					WorkList.active[0] = value;

					try
					{
						Desk.ApplyWLChanges(0, swap, true, false, true);
					}
					catch (Exception ex)
					{
						Desk.WorkList.active[0] = oldValues[0];
						Desk.WorkList.active[1] = oldValues[1];
						Misc.ExceptionMessage(ex);
					}

					// Listeners are notified even when the load failed and the indices were rolled
					// back.
					WorkList.NotifyActiveChanged();
				}
			}
			get
			{
				return WorkList.active[0];
			}
		}

		/// <summary> Применить загрузку карт из Workshit </summary>
		public static int Active2
		{
			set
			{
				if (value != WorkList.active[1])
				{
					if (value >= 0 && !ChartTypeGroup.CheckAllowed(WorkList.ChartList[value].Type, WorkList.ChartList[value].TypeName))
						return;
					bool change;
					int[] oldValues = (int[])WorkList.active.Clone();
					change = false;
					// If the requested chart already sits in cell 0 and cell 1 is occupied, the
					// two cells exchange charts. If cell 1 is empty, the chart stays in cell 0 and
					// nothing is applied, so one chart never fills both cells.
					if (WorkList.active[0] == value && WorkList.active[1] != -1)
					{ WorkList.active[0] = WorkList.active[1]; change = true; }

					if (WorkList.active[0] != value)
					{
						WorkList.active[1] = value;

						try
						{
							Desk.ApplyWLChanges(1, change, true, false, true);
						}
						catch (Exception ex)
						{
							Desk.WorkList.active[0] = oldValues[0];
							Desk.WorkList.active[1] = oldValues[1];
							Misc.ExceptionMessage(ex);
						}
					}

					WorkList.NotifyActiveChanged();
				}
			}
			get
			{
				return WorkList.active[1];
			}
		}

		public static bool TwoChartsSelected
		{
			get
			{
				return Charts[1] != null && Charts[0] != null;
			}
		}

		#endregion
	}
}
