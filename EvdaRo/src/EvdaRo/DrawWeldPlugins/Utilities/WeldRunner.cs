/*
 * Places weld marks and break lines on a Tekla drawing view, using points the user picks or a
 * supplied point list. Run drives the work: it gets the points (a picker with prompts from
 * GetPromtsForPoints and a count from GetCountPoint), decides the side for the marks with
 * GetRenderingByPoinsts, drops the side point, and passes the rest to DrawByLine, DrawByCircle,
 * DrawByArc, DrawByPoint or DrawBreakLine. The draw methods build Symbol objects in the shared
 * _Symbols list, thin it with RemoveExcess, set angle and height, and then insert them. _ViewBase,
 * set by the picker, is the view every symbol, line and arc goes into. CorrectRelatedSym and
 * DeleteRealtedSym act on the symbols kept from the last pass, and InsertText is a separate
 * pick-and-place loop for text marks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvdaRo.DrawWeldPlugins.Utilities
{

	/// <summary>
	/// Класс обработки
	/// </summary>
	public class WeldRunner
	{
		/// <summary>
		/// The handler provides the connection check and the picker, so every pick and every scale
		/// read goes through it.
		/// </summary>
		protected Tekla.Structures.Drawing.DrawingHandler _DrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
		/// <summary>
		/// Set by each pick (out parameter of PickPoints or PickPoint) or through the ViewBase
		/// property. Every Symbol, Line, Arc and Text is created in this view, and GetDrawingScale
		/// reads its scale, so it must be set before drawing.
		/// </summary>
		private Tekla.Structures.Drawing.ViewBase _ViewBase = null;
		/// <summary>
		/// Holds the equation of the last sloped line seen by GetSymPoints; DrawByLine reads its
		/// GAngle afterwards, so GetSymPoints must run first.
		/// </summary>
		protected EquationLine _EquationLine = new EquationLine();
		/// <summary>
		/// When not null, Run draws from this list instead of asking the user, and stops after one
		/// pass.
		/// </summary>
		protected Tekla.Structures.Drawing.PointList _ExtrnalPointList = null;
		protected WeldAction _Action = WeldAction.waT1V1;
		protected WeldProperties _Properties = null;
		/// <summary>
		/// Symbols created by the last draw call. Run clears the list before each draw, and the
		/// correction and delete methods act on what is left; 100 is only the starting capacity.
		/// </summary>
		private List<Tekla.Structures.Drawing.Symbol> _Symbols = new List<Tekla.Structures.Drawing.Symbol>(100);

		/// <summary>
		/// Properties may be null here; Run then does nothing until they are set.
		/// </summary>
		public WeldRunner(WeldAction action, WeldProperties properties){
			_Action = action;
			_Properties = properties;
		}

		public WeldRunner() : this(WeldAction.waT1V1, null){

		}


		public Tekla.Structures.Drawing.ViewBase ViewBase{
			get{ return _ViewBase;} set{ _ViewBase = value;}
		}

		public WeldProperties Properties{
			get{ return _Properties;} set{ _Properties = value;}
		}

		public WeldAction Action{
			get{ return _Action;} set{ _Action = value;}
		}

		/// <summary>
		/// Связанные с линией условные обозначения шва
		/// </summary>
		public List<Tekla.Structures.Drawing.Symbol> Symbols{
			get {return _Symbols;}
		}

		public Tekla.Structures.Drawing.PointList ExternalPointList{
			get{ return _ExtrnalPointList;} set{_ExtrnalPointList = value;}
		}

		/// <summary>
		/// Обработка 
		/// </summary>
		/// <param name="action">Тип обработки</param>
		/// <param name="properties">Свойства линии</param>
		public void Run(WeldAction action, WeldProperties properties){
			// Stores both values so the parameterless Run and the helpers it calls read them from
			// the instance.
			Action = action;
			Properties = properties;
			Run();
		}
		
		/// <summary>
		/// Обработка 
		/// </summary>
		public void Run(){
			// Nothing happens when there are no properties; a lost connection shows an error
			// instead.
			if (Properties != null){
				if (CheckConnection()){
					bool Contin = true;
					// Each pass asks for a fresh set of points and draws once. The loop ends when
					// a draw returns false, the picker fails or returns the wrong number of
					// points, or an external list is used.
					while (Contin){
						Tekla.Structures.Drawing.PointList Points = null;
						if (_ExtrnalPointList != null) Points = _ExtrnalPointList; else
								Points = GetPointList();
						
						// Scaled mode fixes the height at 1.5 and spaces marks by height times
						// view scale, e.g. scale 20 gives Step 30. The scale comes from _ViewBase,
						// which GetPointList has just set, so this must follow the pick.
						if (this.Properties.UseDrawingScale){
							this.Properties.Height = 1.5;
							this.Properties.Step = this.Properties.Height * GetDrawingScale();
						}
						// The point count must equal GetCountPoint; any other count ends the loop.
						// Each branch below uses the last point only to set Rendering and then
						// removes it, so the draw methods get 2 points for lines, circles and
						// break lines and 3 for arcs.
						if (Points != null) if (Points.Count == GetCountPoint()){
							// waLBT1 has no side point, so its two points pass through untouched.
							if (Action == WeldAction.waLBT1){
								
							} else if (Action == WeldAction.waLBT2){
								this.Properties.Rendering = this.GetRenderingByPoinsts(this.Properties.WeldLine, Points[0], Points[1], Points[2]);
								Points.RemoveAt(2);
							} else if (this.Properties.WeldLine == WeldLineType.wltLine || this.Properties.WeldLine == WeldLineType.wltCircle){
								this.Properties.Rendering = this.GetRenderingByPoinsts(this.Properties.WeldLine, Points[0], Points[1], Points[2]);
								Points.RemoveAt(2);
							} else if (this.Properties.WeldLine == WeldLineType.wldPoint){
								// For the three-point arc, the side is judged from the arc centre
								// (found from the first three points) against the first arc point
								// and the side point.
								Tekla.Structures.Geometry3d.Point CenterPoint = new Tekla.Structures.Geometry3d.Point(MathExtendedMethods.CircleCenterX(Points[0].X, Points[0].Y, Points[1].X, Points[1].Y, Points[2].X, Points[2].Y), MathExtendedMethods.CircleCenterY(Points[0].X, Points[0].Y, Points[1].X, Points[1].Y, Points[2].X, Points[2].Y));
								this.Properties.Rendering = this.GetRenderingByPoinsts(this.Properties.WeldLine, CenterPoint, Points[0], Points[3]);
								Points.RemoveAt(3);
							} else if (this.Properties.WeldLine == WeldLineType.wldArc){
								// Points here are centre, start, end and side point; the end point
								// takes no part in the side test.
								this.Properties.Rendering = this.GetRenderingByPoinsts(this.Properties.WeldLine, Points[0], Points[1], Points[3]);
								Points.RemoveAt(3);
							} else {
								this.Properties.Rendering = this.GetRenderingByPoinsts(this.Properties.WeldLine, Points[0], Points[1], Points[3]);
								Points.RemoveAt(3);
							}
							// Only this pass's symbols are kept; symbols inserted by earlier
							// passes stay in the drawing but are no longer tracked.
							this._Symbols.Clear();
							if (_Action == WeldAction.waLBT1 || _Action == WeldAction.waLBT2) {
								Contin = this.DrawBreakLine(Points);
							} else {
								// A WeldLine value outside these four cases draws nothing and
								// leaves Contin true, so the loop asks for points again.
								switch(this.Properties.WeldLine){
								case WeldLineType.wltLine:
									Contin = this.DrawByLine(Points);
									break;
								case WeldLineType.wldArc:
									Contin = this.DrawByArc(Points);
									break;
								case WeldLineType.wltCircle:
									Contin = this.DrawByCircle(Points);
									break;
								case WeldLineType.wldPoint:
									Contin = this.DrawByPoint(Points);
									break;
								}
							}
							// An external list is drawn once, whatever the draw result.
							if (this.ExternalPointList != null) Contin = false;
						} else Contin = false;
						else Contin = false;
					}
				} else Global.ShowError(ErrorsList.Default.NoConnection);
			}
		}

		/// <summary>
		/// Вывод запросов при выборе точек
		/// </summary>
		public Tekla.Structures.Drawing.StringList GetPromtsForPoints(){
			// Prompts must match, in number and order, both what GetCountPoint expects and how Run
			// reads the points; a change to one needs the other two changed alike.
			Tekla.Structures.Drawing.StringList ps = new Tekla.Structures.Drawing.StringList();
			if (this.Action == WeldAction.waLBT1){
				ps.Add("Введите первую точку");
				ps.Add("Введите вторую точку");
			} else if (this.Action == WeldAction.waLBT2){
				ps.Add("Введите первую точку");
				ps.Add("Введите вторую точку");
				ps.Add("Введите точку расчета направления");
			} else if (this.Properties.WeldLine == WeldLineType.wltLine){
				ps.Add("Введите первую точку");
				ps.Add("Введите вторую точку");
				ps.Add("Введите точку расчета направления");
			} else if (this.Properties.WeldLine == WeldLineType.wltCircle){
				ps.Add ("Введите центр окружности");
				ps.Add("Введите точку на окружности");
				ps.Add("Введите точку расчета направления");
			} else if (this.Properties.WeldLine == WeldLineType.wldPoint){
				ps.Add("Введите первую точку дуги");
				ps.Add("Введите вторую точку дуги");
				ps.Add("Введите третью точку дуги");
				ps.Add("Введите точку расчета направления");
			} else {
				ps.Add ("Введите центр окружности");
				ps.Add ("Введите начальную точку дуги");
				ps.Add ("Введите конечную точку дуги");
				ps.Add ("Введите точку расчета направления");
			}
			return ps;
		}

		/// <summary>
		/// Получить недостающее кол-во точек
		/// </summary>
		public int GetCountPoint(){
			// Counts include the side point: 2 for waLBT1; 3 for waLBT2, lines and circles; 4 for
			// both arc kinds and any other line type. Properties must be set unless the action is
			// a break line.
			if (this.Action == WeldAction.waLBT1) return 2; else
				if (this.Action == WeldAction.waLBT2) return 3; else
					if (this.Properties.WeldLine == WeldLineType.wltLine || this.Properties.WeldLine == WeldLineType.wltCircle) return 3; else return 4;
		}
		
		/// <summary>
		/// Запросить точки с модели
		/// </summary>
		public Tekla.Structures.Drawing.PointList GetPointList(){
			Tekla.Structures.Drawing.PointList Points = new Tekla.Structures.Drawing.PointList();
			try{
				Tekla.Structures.Drawing.UI.Picker Picker3D = _DrawingHandler.GetPicker();
				Tekla.Structures.Drawing.StringList PointPromts = this.GetPromtsForPoints();
				// The picker fills both the point list and _ViewBase, so drawing goes into the
				// view the user picked in.
				Picker3D.PickPoints(this.GetCountPoint(), PointPromts, out Points, out _ViewBase);
			} catch { return null;}
			return Points;
		}

		/// <summary>
		/// Проверка подключения к модели
		/// </summary>
		public bool CheckConnection(){
			return _DrawingHandler.GetConnectionStatus();
		}

		/// <summary>
		/// Вернуть значение масштаба вида
		/// </summary>
		public double GetDrawingScale(){
			// Falls back to 1 when disconnected or when the picked view base is not a View, so
			// Step then equals Height.
			if (CheckConnection() && _ViewBase != null && _ViewBase is Tekla.Structures.Drawing.View){
				return (_ViewBase as Tekla.Structures.Drawing.View).Attributes.Scale;
			} else return 1;
		}

		/// <summary>
		/// Получить значение индекса условного обозначения сварного шва
		/// </summary>
		public int GetSymbolIndex(){
			// Each regular action maps to a symbol number in the symbol file. The V1 and V3
			// actions of a type share one number, as do V2 and V4, and any other action gets 0.
			switch (_Action) {
			case WeldAction.waT1V1:
				return 6;
			case WeldAction.waT1V2:
				return 3;
			case WeldAction.waT1V3:
				return 6;
			case WeldAction.waT1V4:
				return 3;
			case WeldAction.waT2V1:
				return 7;
			case WeldAction.waT2V2:
				return 1;
			case WeldAction.waT2V3:
				return 7;
			case WeldAction.waT2V4:
				return 1;
			default:
				return 0;
			}
		}

		/// <summary>
		/// Получить значение коэффициента корректировки высоты шрифта
		/// </summary>
		public double GetCorrectHeightCoef(){
			// Height multiplier: 2 for V1 and V3 actions, 1.5 for V2 and V4. Other actions get 0,
			// which gives a zero symbol height.
			switch (_Action) {
			case WeldAction.waT1V1:
				return 2;
			case WeldAction.waT1V2:
				return 1.5;
			case WeldAction.waT1V3:
				return 2;
			case WeldAction.waT1V4:
				return 1.5;
			case WeldAction.waT2V1:
				return 2;
			case WeldAction.waT2V2:
				return 1.5;
			case WeldAction.waT2V3:
				return 2;
			case WeldAction.waT2V4:
				return 1.5;
			default:
				return 0;
			}
		}

		/// <summary>
		/// Получить информацию об условном обозначении
		/// </summary>
		public Tekla.Structures.Drawing.SymbolInfo GetSymbolInfo(){
			// Built anew on each call from the configured symbol file and the action's index.
			Tekla.Structures.Drawing.SymbolInfo SymbolInfo = new Tekla.Structures.Drawing.SymbolInfo(UProperties.Default.SymbolFile, this.GetSymbolIndex());
			return SymbolInfo;
		}

		/// <summary>
		/// Вернуть длину линии
		/// </summary>
		public double GetLineLength(Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2){
			// Uses X and Y only; Z plays no part in this or the other plane measures here.
			return Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));
		}

		/// <summary>
		/// Вернуть кол-во условных обозначений на линии
		/// </summary>
		/// <param name="beginpoint">Начальная точка линии</param>
		/// <param name="endpoint">Конечная точка линии</param>
		public int GetCount(Tekla.Structures.Geometry3d.Point beginpoint, Tekla.Structures.Geometry3d.Point endpoint){
			// Number of inner marks between the two ends: length 100 and Step 30 give (int)3.33 -
			// 1 = 2. Lines shorter than twice the step give 0 or less, so only the two end marks
			// are drawn.
			return (int)(GetLineLength(beginpoint, endpoint) / this._Properties.Step) - 1;
		}
		
		/// <summary>
		/// Получить тип линии: 0 - наклонная, 1 - горизонтальная, 2 - вертикальная
		/// </summary>
		public short GetLineType(Tekla.Structures.Geometry3d.Point bp, Tekla.Structures.Geometry3d.Point ep){
			// Comparisons are exact. DrawByLine snaps near-level and near-plumb lines first so
			// they land here as 1 or 2, and a single point counts as horizontal.
			if (bp.Y == ep.Y) return 1; else
				if (bp.X == ep.X) return 2; else return 0;
		}

		/// <summary>
		/// Вычислить координаты расположения условных обозначений шва по заданной линии
		/// </summary>
		/// <param name="bp">Начальная точка линии</param>
		/// <param name="ep">Конечная точка линии</param>
		/// <returns>Список точек</returns>
		public List<Tekla.Structures.Geometry3d.Point> GetSymPoints(Tekla.Structures.Geometry3d.Point bp, Tekla.Structures.Geometry3d.Point ep){
			// Marks split the line into Count+1 equal parts: with length 100 and Count 2,
			// PointStep is 33.3 and the marks sit 33.3 and 66.7 from the start.
			int Count = this.GetCount(bp, ep);
			double Length = this.GetLineLength(bp, ep);
			List<Tekla.Structures.Geometry3d.Point> Points = new List<Tekla.Structures.Geometry3d.Point>();
			short LineType = 0; //0 - Наклонная, 1 - Горизонтальная, 2 - вертикальная
			if (bp.Y == ep.Y) LineType = 1; else
				if (bp.X == ep.X) LineType = 2;
			// The equation is kept for every sloped line, also one with no inner points, because
			// DrawByLine takes the symbols' angle from it.
			if (LineType == 0){
				_EquationLine = new EquationLine(bp, ep);
				_EquationLine.Calc();
			}
			if (Count > 0){
				double PointStep = Length / (Count + 1);
				for (int i = 0; i < Count; i++){
					if (LineType == 1){
						// Horizontal and vertical points start from the smaller coordinate, so
						// they run the right way whatever the order of bp and ep.
						Points.Add(new Tekla.Structures.Geometry3d.Point(Math.Min(bp.X, ep.X) + PointStep * (i +1), bp.Y));
					} else if (LineType == 2){
						Points.Add(new Tekla.Structures.Geometry3d.Point(bp.X, Math.Min(bp.Y, ep.Y) + PointStep * (i + 1)));
					} else {
						// For sloped lines, X advances from bp by the step times the cosine of
						// _EquationLine.Angle, and Y is taken from the equation, so each point
						// lies on that line.
						double X = bp.X + Math.Cos(_EquationLine.Angle) * PointStep * (i + 1);
						double Y = (_EquationLine.K) * X + _EquationLine.B;
						Points.Add(new Tekla.Structures.Geometry3d.Point(X, Y));
					}
				}
			}
			return Points;
		}

		/// <summary>
		/// Вернуть корректирующий коэффициент расположения условных обозначений относительно линии
		/// </summary>
		public int GetAngleCoef(){
			// rtDown keeps the symbol's own angle; anything else turns it by 180 degrees so it
			// faces the other side of the line.
			if (this.Properties.Rendering == RenderingType.rtDown) return 0; else return 180;
		}

		/// <summary>
		/// Вернуть корректирующий коэффициент расположения условных обозначений вдоль линии
		/// </summary>
		public int GetCorrectCoef(){
			if (_Action == WeldAction.waT1V2 || _Action == WeldAction.waT1V4 || _Action == WeldAction.waT2V2 || _Action == WeldAction.waT2V4) return 2; else return 1;
		}

		/// <summary>
		/// Проверка, есть ли связанные условные обозначения
		/// </summary>
		public bool IsExistsRelatedSym(){
			return _Symbols.Count > 0;
		}

		/// <summary>
		/// Корректировать связанные условные обозначения
		/// </summary>
		public void CorrectRelatedSym(WeldProperties properties, bool isPlugin){
			// Acts only when symbols are tracked, the action is not a break line, and either the
			// properties differ or a plugin call forces it.
			if (this.IsExistsRelatedSym() && _Action != WeldAction.waLBT1 && _Action != WeldAction.waLBT2 && (!this.Properties.Equals(properties) || isPlugin)){
				if (isPlugin){
					// For a plugin call, the new rendering is forced to the opposite of the
					// current one, so the symbols are always flipped; the passed object is changed
					// in place.
					if (Properties.Rendering == RenderingType.rtDown) properties.Rendering = RenderingType.rtUp; else properties.Rendering = RenderingType.rtDown;
				}
				if (properties.Rendering != Properties.Rendering){
					// A flip adds 180 degrees, then deletes and reinserts each symbol so the
					// drawing shows the new angle.
					foreach (Tekla.Structures.Drawing.Symbol sym in _Symbols)
					{sym.Attributes.Angle += 180; sym.Delete(); sym.Insert();}
				}
				// Later calls compare against these properties.
				Properties = properties;
			}
		}
		
		/// <summary>
		/// Удалить связанные условные обозначения
		/// </summary>
		public void DeleteRealtedSym(){
			// Removes the tracked symbols from the drawing and forgets them; symbols from earlier
			// passes are not touched.
			foreach (Tekla.Structures.Drawing.Symbol sym in _Symbols) sym.Delete();
			_Symbols.Clear();
		}
		
		/// <summary>
		/// Удаление нежелательных условных обозначений
		/// </summary>
		public virtual void RemoveExcess(){
			// Runs before insertion, so dropped symbols are never drawn. waT1V3 and waT1V4 drop
			// every third symbol (indices 2, 5, 8…); waT2V3 and waT2V4 drop odd indices, so 7
			// symbols keep 0, 2, 4 and 6.
			if (_Action == WeldAction.waT1V3 || _Action == WeldAction.waT1V4 || _Action == WeldAction.waT2V3 || _Action == WeldAction.waT2V4){
				List<Tekla.Structures.Drawing.Symbol> TempSyms = new List<Tekla.Structures.Drawing.Symbol>();
				//Обход условных обозначений и удаление определенной группы из них
				for (int i =0; i < _Symbols.Count; i++){
					if (_Action == WeldAction.waT1V3 || _Action == WeldAction.waT1V4){
						if ((i % 3) == 2) TempSyms.Add(_Symbols[i]);
					} else {
						if ((i % 2) == 1) TempSyms.Add(_Symbols[i]);
					}
				}
				// Removal happens after the scan, so indices do not shift while they are being
				// tested.
				foreach (Tekla.Structures.Drawing.Symbol sym in TempSyms){
					_Symbols.Remove(sym);
				}
				TempSyms.Clear();
			}
		}

		/// <summary>
		/// Нарисовать линию
		/// </summary>
		/// <param name="points">Точки линии</param>
		/// <returns>Результат построения</returns>
		public bool DrawByLine(Tekla.Structures.Drawing.PointList points){
			// Points are ordered by X so the line runs left to right; for equal X the second point
			// becomes the start.
			if (points.Count != 2){
				Global.ShowError(ErrorsList.Default.InputPoint);
				return false;
			}
			else  return DrawByLine(points[0].X < points[1].X? points[0] : points[1], points[0].X < points[1].X ? points[1] : points[0]);	
		}

		/// <summary>
		/// Нарисовать линию
		/// </summary>
		/// <param name="beginpoint">Начальная точка линии</param>
		/// <param name="endpoint">Конечная точка линии</param>
		/// <returns>Результат построения</returns>
		public bool DrawByLine(Tekla.Structures.Geometry3d.Point beginpoint, Tekla.Structures.Geometry3d.Point endpoint){
			// An end within EqualBarier of the start's X or Y is snapped onto it, so GetLineType
			// and GetSymPoints treat the line as exactly vertical or horizontal.
			if (Math.Abs(beginpoint.X - endpoint.X) < UProperties.Default.EqualBarier) {
				endpoint.X = beginpoint.X;
			}
			if (Math.Abs(beginpoint.Y - endpoint.Y) < UProperties.Default.EqualBarier) {
				endpoint.Y = beginpoint.Y;
			}
			// Order is start mark, inner marks, end mark; RemoveExcess selects by this index
			// order.
			_Symbols.Add(new Tekla.Structures.Drawing.Symbol(_ViewBase, beginpoint, GetSymbolInfo()));
			foreach (Tekla.Structures.Geometry3d.Point point in GetSymPoints(beginpoint, endpoint))
				_Symbols.Add(new Tekla.Structures.Drawing.Symbol(_ViewBase, point, GetSymbolInfo()));
			_Symbols.Add(new Tekla.Structures.Drawing.Symbol(_ViewBase, endpoint, GetSymbolInfo()));
			RemoveExcess();
			// Taken after GetSymPoints, which for sloped lines refreshed the _EquationLine whose
			// GAngle is used below.
			int LineType = GetLineType(beginpoint, endpoint);
			foreach (Tekla.Structures.Drawing.Symbol sym in _Symbols){
				sym.Attributes.Height = this.Properties.Height * GetCorrectHeightCoef();
				// Vertical lines turn marks by 90 degrees, level lines keep 0, and sloped lines
				// follow the line's GAngle; GetAngleCoef adds 180 for the other side.
				if (LineType == 2) sym.Attributes.Angle = 90 + GetAngleCoef(); else 
					if (LineType == 1) sym.Attributes.Angle = GetAngleCoef(); else sym.Attributes.Angle = _EquationLine.GAngle + GetAngleCoef();
			}
			bool Result = true;
			// Insertion stops at the first failure. Marks already inserted stay, and false ends
			// Run's loop.
			foreach (Tekla.Structures.Drawing.Symbol sym in _Symbols){
				Result = sym.Insert();
				if (!Result) {Global.ShowError(ErrorsList.Default.ErrorDrawLine); break;}
			}
			return Result;
		}

		/// <summary>
		/// Нарисовать окружность
		/// </summary>
		/// <param name="points">Точки линии</param>
		/// <returns>Результат построения</returns>
		public virtual bool DrawByCircle(Tekla.Structures.Drawing.PointList points){
			if (points.Count == 2){
				return DrawByCircle(points[0], points[1]);
			} else return false;
		}

		/// <summary>
		/// Нарисовать окружность
		/// </summary>
		/// <param name="centre">Центр окружности</param>
		/// <param name="pointoncircle">Точка на окружности</param>
		/// <returns>Результат построения</returns>
		public virtual bool DrawByCircle(Tekla.Structures.Geometry3d.Point centre, Tekla.Structures.Geometry3d.Point pointoncircle){
			//Вычислить радиус окружности
			double Radius = Math.Sqrt(Math.Pow(centre.X - pointoncircle.X, 2) + Math.Pow(centre.Y - pointoncircle.Y, 2));
			// A zero radius (centre picked on the circle) draws nothing.
			if (Radius > 0){
				// Marks are spaced evenly round the whole circle: radius 50 and Step 30 give
				// (int)(314.16/30)+1 = 11 marks, about 32.7 degrees apart. Count is at least 1
				// here.
				int Count = (int)((2 * Math.PI * Radius) / Properties.Step) + 1;
				if (Count > 0){
					for (int i = 0; i < Count; i++){
						Tekla.Structures.Geometry3d.Point Point = new Tekla.Structures.Geometry3d.Point();
						// X is R·cos θ, and the sign of sin θ picks the half for Y, which gives
						// the same point as R·sin θ.
						double X = Radius * Math.Cos(i * 2 * Math.PI / Count);
						int Coef = Math.Sin(i * 2 * Math.PI / Count) >= 0 ? 1 : -1;
						double Y = Coef * Math.Sqrt(Math.Pow(Radius, 2) - Math.Pow(X, 2));
						Tekla.Structures.Drawing.Symbol Sym = new Tekla.Structures.Drawing.Symbol(this._ViewBase, new Tekla.Structures.Geometry3d.Point(centre.X + X, centre.Y + Y), this.GetSymbolInfo());
						// The angle is converted to degrees, and 90 is added so the mark lies
						// along the tangent; subtracting GetAngleCoef flips it to the other side.
						Sym.Attributes.Angle = i * 2 * Math.PI / Count * 180 / Math.PI + 90 - GetAngleCoef();
						Sym.Attributes.Height = this.Properties.Height * GetCorrectHeightCoef();
						_Symbols.Add(Sym);
					}
					RemoveExcess();
					bool Result = true;
					foreach (Tekla.Structures.Drawing.Symbol sym in _Symbols){
						Result = sym.Insert();
						if (!Result) {Global.ShowError(ErrorsList.Default.ErrorDrawLine); break;}
					}
					return Result;
				} else return false;
			} else return false;
		}

		/// <summary>
		/// Нарисовать дугу
		/// </summary>
		/// <param name="points">Точки линии</param>
		/// <returns>Результат построения</returns>
		public virtual bool DrawByArc(Tekla.Structures.Drawing.PointList points){
			if (points.Count == 3){
				return DrawByArc(points[0], points[1],points[2]);
			} else return false;
		}

		/// <summary>
		/// Нарисовать дугу
		/// </summary>
		/// <param name="centre">Центр окружности</param>
		/// <param name="pointoncircle1">Точка на окружности</param>
		/// <param name="pointoncircle2">Точка 2</param>
		/// <returns>Результат построения</returns>
		public virtual bool DrawByArc(Tekla.Structures.Geometry3d.Point centre, Tekla.Structures.Geometry3d.Point pointoncircle1,Tekla.Structures.Geometry3d.Point pointoncircle2, int direction = 1)
		{
			//Вычислить радиус окружности
			double Radius = Math.Sqrt(Math.Pow(centre.X - pointoncircle1.X, 2) + Math.Pow(centre.Y - pointoncircle1.Y, 2));
			// Radius comes from the start point only; the end point supplies just its angle.
			if (Radius > 0)
			{
				double Angle1 = MathExtendedMethods.GetAngle(centre.X, centre.Y, pointoncircle1.X, pointoncircle1.Y);
				double Angle2 = MathExtendedMethods.GetAngle(centre.X, centre.Y, pointoncircle2.X, pointoncircle2.Y);
				// Same spacing as a full circle of this radius, so arc marks match circle marks.
				int Count = (int)((2 * Math.PI * Radius) / Properties.Step) + 1;
				// direction 1 walks toward decreasing angles, so the end angle is moved below the
				// start by 2π if needed. Any other value walks upward, and the end angle is moved
				// above the start.
				if (direction == 1) {
					if (Angle2 > Angle1) Angle2 -= 2 * Math.PI;	
				} else {
					if (Angle2 < Angle1) Angle2 += 2 * Math.PI;
				}
				if (Count > 0)
				{
					for (int i = 0; i < Count; i++)
					{
						Tekla.Structures.Geometry3d.Point Point = new Tekla.Structures.Geometry3d.Point();
						double angle;
						// With radius 50 and Step 30 (Count 11, step about 0.571), start 1.571,
						// end 0 and direction 1, the angles are 1.571, 1.0 and 0.428. The next,
						// -0.143, is past the end and stops the loop, giving 3 marks.
						angle = direction == 1 ? Angle1 - i*2*Math.PI/Count : Angle1 + i*2*Math.PI/Count;
						Point.X = centre.X + Radius * Math.Cos(angle);
						Point.Y = centre.Y + Radius * Math.Sin(angle); 
						// The point is computed before this check but is discarded when the loop
						// stops.
						if (direction == 1 ){
							if (angle < Angle2){
								break;
							}
						} else {
							if (angle > Angle2){
								break;
							}
						}
						Tekla.Structures.Drawing.Symbol Sym = new Tekla.Structures.Drawing.Symbol(_ViewBase, Point, GetSymbolInfo());
						// Same tangent rule as DrawByCircle.
						Sym.Attributes.Angle = angle*180/Math.PI + 90 - GetAngleCoef();
						Sym.Attributes.Height = Properties.Height*GetCorrectHeightCoef();
						_Symbols.Add(Sym);
					}

					RemoveExcess();

					bool Result = true;
					foreach (Tekla.Structures.Drawing.Symbol sym in _Symbols){
						Result = sym.Insert();
						if (!Result) {Global.ShowError(ErrorsList.Default.ErrorDrawLine); break;}
					}
					return Result;
				}
				else return false;
			}
			else return false;
		}

		/// <summary>
		/// Нарисовать дугу по 3 точкам
		/// </summary>
		/// <param name="points">Точки дуги</param>
		/// <returns>Результат построения</returns>
		public virtual bool DrawByPoint(Tekla.Structures.Drawing.PointList points){
			if (points.Count == 3) return DrawByPoint(points[0], points[1], points[2]); else return false;
		}

		/// <summary>
		/// Нарисовать дугу по 3 точкам
		/// </summary>
		/// <returns>Результат построения</returns>
		public virtual bool DrawByPoint(Tekla.Structures.Geometry3d.Point p1,Tekla.Structures.Geometry3d.Point p2,Tekla.Structures.Geometry3d.Point p3){

			// Centre of the circle through the three points.
			Tekla.Structures.Geometry3d.Point Center = new Tekla.Structures.Geometry3d.Point(MathExtendedMethods.CircleCenterX(p1.X, p1.Y, p2.X, p2.Y, p3.X, p3.Y), MathExtendedMethods.CircleCenterY(p1.X, p1.Y, p2.X, p2.Y, p3.X, p3.Y));
			//Найдем направление построения дуги
			double A1 = MathExtendedMethods.GetAngle(Center.X, Center.Y, p1.X, p1.Y);
			double A2 = MathExtendedMethods.GetAngle(Center.X, Center.Y, p2.X, p2.Y); 
			double A3 = MathExtendedMethods.GetAngle(Center.X, Center.Y, p3.X, p3.Y); 
			int Direction = 1; //по часовой
			// The three conditions are the three cyclic orders in which the angles of p1, p2 and
			// p3 rise (for example A3 < A1 < A2, or A1=0.2, A2=1.0, A3=2.5). Then p2 lies on the
			// rising path from p1 to p3, and the arc is walked upward (-1); otherwise it is walked
			// downward from p1 to p3.
			if ((A1 < A2 && A2 < A3) || (A1 > A2 && A2 < A3 && A1 > A3) || (A1 < A2 && A1 > A3 && A2 > A3)) Direction = -1;
			// Only p1 and p3 are passed on; p2 only set the direction.
			return DrawByArc(Center, p1, p3, Direction);
		}
		
		/// <summary>
		/// Нарисовать линии обрыва
		/// </summary>
		/// <param name="points">Точки линии</param>
		/// <returns>Результат построения</returns>
		public virtual bool DrawBreakLine(Tekla.Structures.Drawing.PointList points){
			if (points.Count == 2) {
				// Points are ordered by X, as in DrawByLine, before the break type is chosen by
				// action.
				if (_Action == WeldAction.waLBT1) return DrawBreakLineT1(points[0].X < points[1].X ? points[0] : points[1], points[0].X < points[1].X ? points[1] : points[0]); else
					return DrawBreakLineT2(points[0].X < points[1].X ? points[0] : points[1], points[0].X < points[1].X ? points[1] : points[0]);
			} else return false;
		}
		
		/// <summary>
		/// Рисование разрывов типа 1
		/// </summary>
		public virtual bool DrawBreakLineT1(Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2){
			if (_Action == WeldAction.waLBT1){
				double Scale = this.Properties.Scale;
				Tekla.Structures.Geometry3d.Point P1 = new Tekla.Structures.Geometry3d.Point();
				Tekla.Structures.Geometry3d.Point P2 = new Tekla.Structures.Geometry3d.Point();
				Tekla.Structures.Geometry3d.Point P3 = new Tekla.Structures.Geometry3d.Point();
				Tekla.Structures.Geometry3d.Point P4 = new Tekla.Structures.Geometry3d.Point();
				Tekla.Structures.Geometry3d.Point P5 = new Tekla.Structures.Geometry3d.Point();
				Tekla.Structures.Geometry3d.Point P6 = new Tekla.Structures.Geometry3d.Point();
				EquationLine EqLine = new EquationLine();
				// A vertical line gets K = 1000 in place of a division by zero.
				if (p1.X == p2.X) EqLine.K = 1000; else EqLine.K = (p2.Y - p1.Y) / (p2.X - p1.X);
				EqLine.B = p1.Y - EqLine.K * p1.X;
				double L = Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2)) / 2;
				double D1 = Scale * 5; double D2 = L * 0.8; double D3 = L * 0.9; double D4 = L * 0.2; 
				int Start = 0; // -1 или 1
				// Start is -1 or 1 depending on the relative position of the points, and 0 only
				// when they coincide. StartO is its opposite, so the two ends are offset in
				// opposite senses.
				if (p1.X == p2.X && p1.Y < p2.Y) Start = -1; else
					if (p1.Y == p2.Y && p1.X < p2.X) Start = -1; else
					if (p1.X == p2.X && p1.Y > p2.Y) Start = 1; else
					if (p1.Y == p2.Y && p1.X > p2.X) Start = 1; else
					if (p1.Y > p2.Y && p1.X > p2.X) Start = 1; else
					if (p1.Y > p2.Y && p1.X < p2.X) Start = -1; else
					if (p1.Y < p2.Y && p1.X > p2.X) Start = 1; else
					if (p1.Y < p2.Y && p1.X < p2.X) Start = -1; 
				int StartO = Start * -1;
				// P1 and P2 lie on opposite sides of p1, D1 and D2 away along the EqLine.Angle
				// direction; P5 and P6 mirror them at p2. P3 and P4 lie D3 along with a sideways
				// shift of D4, of opposite sign for each end.
				P1.X = p1.X + Start * D1 * Math.Cos(EqLine.Angle); P1.Y = p1.Y + Start * D1 * Math.Sin(EqLine.Angle);
				P6.X = p2.X + StartO * D1 * Math.Cos(EqLine.Angle); P6.Y = p2.Y + StartO * D1 * Math.Sin(EqLine.Angle);
				P2.X = p1.X - Start * D2 * Math.Cos(EqLine.Angle); P2.Y = p1.Y - Start * D2 * Math.Sin(EqLine.Angle);
				P5.X = p2.X - StartO * D2 * Math.Cos(EqLine.Angle); P5.Y = p2.Y - StartO * D2 * Math.Sin(EqLine.Angle);
				P3.X = p1.X - Start * D3 * Math.Cos(EqLine.Angle) - Start * D4 * Math.Sin(EqLine.Angle);
				P3.Y = p1.Y - Start * D3 * Math.Sin(EqLine.Angle) + Start * D4 * Math.Cos(EqLine.Angle);
				P4.X = p2.X - StartO * D3 * Math.Cos(EqLine.Angle) - StartO * D4 * Math.Sin(EqLine.Angle);
				P4.Y = p2.Y - StartO * D3 * Math.Sin(EqLine.Angle) + StartO * D4 * Math.Cos(EqLine.Angle);

				// The five segments P1-P2-P3-P4-P5-P6 make up the break line; only the first keeps
				// the default line type.
				Tekla.Structures.Drawing.Line Line = new Tekla.Structures.Drawing.Line(_ViewBase, P1, P2);
				Line.Insert();
				Tekla.Structures.Drawing.Line Line2 = new Tekla.Structures.Drawing.Line(_ViewBase, P2, P3);
				Line2.Attributes.Line.Type = Tekla.Structures.Drawing.LineTypes.UndefinedLine;
				Line2.Insert();
				Tekla.Structures.Drawing.Line Line3 = new Tekla.Structures.Drawing.Line(_ViewBase, P3, P4);
				Line3.Attributes.Line.Type = Tekla.Structures.Drawing.LineTypes.UndefinedLine;
				Line3.Insert();
				Tekla.Structures.Drawing.Line Line4 = new Tekla.Structures.Drawing.Line(_ViewBase, P4, P5);
				Line4.Attributes.Line.Type = Tekla.Structures.Drawing.LineTypes.UndefinedLine;
				Line4.Insert();
				Tekla.Structures.Drawing.Line Line5 = new Tekla.Structures.Drawing.Line(_ViewBase, P5, P6);
				Line5.Attributes.Line.Type = Tekla.Structures.Drawing.LineTypes.UndefinedLine;
				Line5.Insert();


				return true;
			} else {
				return true;
			}
		}
		
		/// <summary>
		/// Рисование разрывов типа 2
		/// </summary>
		public virtual bool DrawBreakLineT2(Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2){
			// Arc radius is the distance between the points divided by ten times Properties.Scale:
			// points 100 apart at scale 2 give 5.
			double R = Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2)) / (this.Properties.Scale * 10);
			Tekla.Structures.Geometry3d.Point P1 = p1;
			Tekla.Structures.Geometry3d.Point P2 = new Tekla.Structures.Geometry3d.Point(p1.X + (p2.X - p1.X) / 2, p1.Y + (p2.Y - p1.Y) / 2);
			Tekla.Structures.Geometry3d.Point P3 = p2;
			
			// The first two arcs join p1 and the midpoint with start and end swapped; the third
			// joins p2 to the midpoint.
			Tekla.Structures.Drawing.Arc Arc = new Tekla.Structures.Drawing.Arc(_ViewBase, P1, P2, R);
			Arc.Insert();
			Tekla.Structures.Drawing.Arc Arc2 = new Tekla.Structures.Drawing.Arc(_ViewBase, P2, P1, R);
			Arc2.Insert();
			Tekla.Structures.Drawing.Arc Arc3 = new Tekla.Structures.Drawing.Arc(_ViewBase, P3, P2, R);
			Arc3.Insert();
			return true;
		}

		/// <summary>
		/// Вставить отметку
		/// </summary>
		/// <param name="text">Текст отметки</param>
		/// <param name="framed">Выделить отметку в рамку</param>
		/// <param name="height">Высота шрифта</param>
		public void InsertText(string text, bool framed, double height){
			bool Result = true;
			// Places one text per pick, until a pick gives no point, throws, or the connection is
			// lost.
			while (Result){
				if (CheckConnection()){
					try{
						Tekla.Structures.Drawing.UI.Picker Picker3D = _DrawingHandler.GetPicker();
						Tekla.Structures.Geometry3d.Point point = null;
						// Each pick also sets _ViewBase, so the text goes into the view the user
						// clicked.
						Picker3D.PickPoint("Укажите положение", out point, out _ViewBase);
						if (point != null){
							Tekla.Structures.Drawing.Text Text = new Tekla.Structures.Drawing.Text(_ViewBase, point, text);
							if (framed){
								// A rectangular black frame is added only when framed is true.
								Text.Attributes.Frame = new Tekla.Structures.Drawing.Frame(Tekla.Structures.Drawing.FrameTypes.Rectangular, Tekla.Structures.Drawing.DrawingColors.Black);
							}
							Text.Attributes.Font.Height = height;
							Text.Insert();
						} else Result = false;
					} catch{ Result = false;}
				} else Result = false;
			}
		}

		/// <summary>
		/// Получить тип покрытия по точкам
		/// </summary>
		public RenderingType GetRenderingByPoinsts(WeldLineType linetype, Tekla.Structures.Geometry3d.Point bp, Tekla.Structures.Geometry3d.Point ep, Tekla.Structures.Geometry3d.Point op){
			if (linetype == WeldLineType.wltLine){
				// For a vertical line the side is decided by X. For other lines it is decided by
				// which side of y = K*x + B the point op lies. A line within EqualBarier of plumb
				// is drawn vertical (DrawByLine), so it is judged as vertical too.
				if (Math.Abs(bp.X - ep.X) < UProperties.Default.EqualBarier) return (bp.X < op.X) ? RenderingType.rtDown : RenderingType.rtUp; else {
					EquationLine EqLine = new EquationLine(bp, ep);
					EqLine.Calc();
					double Y = op.Y - EqLine.K * op.X;
					return (Y > EqLine.B) ? RenderingType.rtUp : RenderingType.rtDown;
				}
			} else {
				// For the other line types bp is the centre and ep a point on the curve. A side
				// point at least as far from the centre as ep gives rtUp and a nearer one gives
				// rtDown: radius 50 with the side point 60 away gives rtUp.
				if (GetLineLength(bp, op) >= GetLineLength(bp, ep)) return RenderingType.rtUp; else return RenderingType.rtDown;
			}
		}
	}
}
