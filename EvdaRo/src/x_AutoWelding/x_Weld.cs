/*
 * Holds one weld's geometry, shop-or-site placement and mark, and draws it into a Tekla drawing
 * view as symbols and text. Callers can move its points and direction vectors into view
 * coordinates with Transform, and Compare orders welds from highest to lowest middle point.
 * InsertTriangle places a single section symbol at the higher end of the weld. InsertLine_Visible
 * and InsertLine_Invisible pick a routine by Site and PartPos that repeats symbols along the
 * weld's projection onto the XY plane, then may add the mark text. Symbol file, sizes, colors and
 * on/off switches all come from the static x_AutoWeldParams settings, and view scale turns paper
 * widths into model spacing.
 */
using System;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using EvdaRo.DrawWeldPlugins.Utilities;

namespace x_AutoWelding {
	class x_Weld
	{
		#region	 构件间相对位置枚举

		public enum RelativePosition { None, T_conn, Butt };
		public enum Place { Shop, Site };
		#endregion

		#region	 变量

		/// <summary>
		/// T_conn selects the fillet settings when drawing; every other value, None included, is
		/// drawn with the butt settings.
		/// </summary>
		public RelativePosition	PartPos;
		/// <summary>
		/// Shop selects shop symbols and settings; any other value is drawn as a site weld.
		/// </summary>
		public Place			Site;
		public string			Mark;
		/// <summary>
		/// Base point of the mark text; InsertWeldText shifts it sideways from the weld before
		/// inserting.
		/// </summary>
		public Point			TextPoint;
		public Point			StartPoint, EndPoint, MiddlePoint;
		public Vector			DirOut;									// 焊缝方向（垂直焊缝长度方向）
		public Vector			Dir1;												// 构件1相对于焊缝中心线的方向
		public Vector			Dir2;												// 构件2相对于焊缝中心线的方向
		public Vector			NormalSite;											// 现场焊缝法向
		/// <summary>
		/// For shop welds, true draws the triangle section symbol and false draws the circle; site
		/// welds ignore it.
		/// </summary>
		public bool				Triangle;
		public DrawingColors	Color;
		public string			TextAttr;
		/// <summary>
		/// When true, the mark gets a rectangular frame, which takes precedence over the underline
		/// setting.
		/// </summary>
		public bool isRound;
		#endregion

		#region	 构造函数

		/// <summary>
		/// Sets drawing defaults only; points and vectors stay null and must be filled in before
		/// Transform, CopyFrom from this object, or any Insert call.
		/// </summary>
		public x_Weld()
		{
			Triangle	= true ;
			isRound	= false ;
			Color	= ColorByIndex( 7 );
		}
		public x_Weld( x_Weld weld )
		{
			CopyFrom( weld );
		}
		#endregion

		#region	 成员函数

		/// <summary>
		/// Points and vectors are rebuilt through x_New, so later Transform calls on either object
		/// do not move the other's geometry. NormalSite may be null and is then left as it was on
		/// this object.
		/// </summary>
		public void CopyFrom( x_Weld weld )
		{
			PartPos		= weld.PartPos;
			Site		= weld.Site;
			Mark		= weld.Mark;
			Triangle	= weld.Triangle;
			Color		= weld.Color;
			TextAttr	= weld.TextAttr;
			isRound		= weld.isRound;
			StartPoint	= x_New.Point( weld.StartPoint );
			EndPoint	= x_New.Point( weld.EndPoint );
			MiddlePoint	= x_New.Point( weld.MiddlePoint );
			DirOut		= x_New.Vector( weld.DirOut );
			Dir1		= x_New.Vector( weld.Dir1 );
			Dir2		= x_New.Vector( weld.Dir2 );
			if( weld.NormalSite != null )
				NormalSite = x_New.Vector( weld.NormalSite );
		}
		/// <summary>
		/// Points are mapped by the matrix, while direction vectors are replaced by transformed
		/// copies from x_Math.Transform.VectorNew.
		/// </summary>
		public void Transform( Matrix matrix )
		{
			StartPoint	= matrix.Transform( StartPoint );
			EndPoint	= matrix.Transform( EndPoint );
			MiddlePoint	= matrix.Transform( MiddlePoint );
			Dir1		= x_Math.Transform.VectorNew( Dir1, matrix );
			Dir2		= x_Math.Transform.VectorNew( Dir2, matrix );
			DirOut		= x_Math.Transform.VectorNew( DirOut, matrix );
			if( NormalSite != null )
				NormalSite = x_Math.Transform.VectorNew( NormalSite, matrix );
		}
		/// <summary>
		/// Returns -1 when w1 lies higher, so a sort using it lists welds top-down; e.g. Z 500
		/// against Z 200 gives -1 and w1 comes first. Equal Z gives 0.
		/// </summary>
		public static int Compare( x_Weld w1, x_Weld w2 )
		{
			if( w1.MiddlePoint.Z > w2.MiddlePoint.Z )
				return -1 ;
			else if( w1.MiddlePoint.Z < w2.MiddlePoint.Z )
				return 1 ;
			else
				return 0 ;
		}
		/// <summary>
		/// Shop welds choose triangle or circle from Triangle; site welds always get the site
		/// triangle.
		/// </summary>
		public void InsertTriangle( x_View view )
		{
			if( Site == Place.Shop )
			{
				if( Triangle )
					InsertTriangle_Shop( view );
				else
					InsertCircle_Shop( view );
			}
			else
				InsertTriangle_Site( view );
		}
		/// <summary>
		/// Returns early when shop section symbols are switched off. The symbol goes at whichever
		/// end has the larger Z, with StartPoint kept on a tie.
		/// </summary>
		public void InsertCircle_Shop( x_View view )
		{
			if( !x_AutoWeldParams.Shop.isSection )
				return ;
			Point pt = StartPoint;
			if( StartPoint.Z < EndPoint.Z )
				pt = EndPoint;
			SymbolInfo si = new SymbolInfo(x_AutoWeldParams.SymbolFile, 22);
			Symbol s = new Symbol(view.Ref, pt, si);
			s.Attributes.Color = ColorByIndex(x_AutoWeldParams.Shop.ColorIndex);
			s.Insert();
		}

		public void InsertTriangle_Shop( x_View view )
		{
			// 获取变量
			if( !x_AutoWeldParams.Shop.isSection )
				return ;
			Point pt = StartPoint;
			if( StartPoint.Z < EndPoint.Z )
				pt = EndPoint;
			// Rotates the symbol from the bisector of Dir1 and Dir2.
			double symangle = SymAngle( Dir1, Dir2 );
			// 插入符号
			SymbolInfo si = new SymbolInfo(x_AutoWeldParams.SymbolFile, 19);
			Symbol s = new Symbol(view.Ref, pt, si);
			s.Attributes.Color = ColorByIndex(x_AutoWeldParams.Shop.ColorIndex);
			s.Attributes.Angle = symangle;
			s.Attributes.Height = 2 * x_AutoWeldParams.ShopWidth;
			// Butt welds get half the height, i.e. ShopWidth instead of 2 × ShopWidth.
			if( PartPos == RelativePosition.Butt )
				s.Attributes.Height = s.Attributes.Height / 2;
			s.Insert();
		}

		public void InsertTriangle_Site( x_View view )
		{
			// 获取变量
			if( !x_AutoWeldParams.Site.isSection )
				return ;
			Point pt = StartPoint;
			if( StartPoint.Z < EndPoint.Z )
				pt = EndPoint;
			double symangle = SymAngle( Dir1, Dir2 );
			// 插入符号
			SymbolInfo si = new SymbolInfo(x_AutoWeldParams.SymbolFile, 20);
			Symbol s = new Symbol(view.Ref, pt, si);
			s.Attributes.Color = ColorByIndex(x_AutoWeldParams.Site.ColorIndex);
			s.Attributes.Angle = symangle;
			s.Attributes.Height = 2 * x_AutoWeldParams.SiteWidth;
			s.Insert();
		}

		/// <summary>
		/// A DirOut with no X or Y part has no direction within the drawing plane, so Dir2 replaces
		/// it; the field itself is overwritten, not just a local copy.
		/// </summary>
		public void InsertLine_Visible( x_View view )
		{
			if( DirOut.X == 0 && DirOut.Y == 0 )
				DirOut = Dir2;
			if( Site == Place.Shop )
			{
				if( PartPos == RelativePosition.T_conn )
				{
					if( x_AutoWeldParams.Shop.Fillet.isSymbol ) InsertLine_Shop_visible ( view );
					if( x_AutoWeldParams.Shop.Fillet.isMark	  ) InsertWeldText(view);
				}
				else
				{
					if( x_AutoWeldParams.Shop.Butt.isSymbol ) InsertLine_Shop_visible ( view );
					if( x_AutoWeldParams.Shop.Butt.isMark   ) InsertWeldText(view);
				}
			}
			else
			{
				if( PartPos == RelativePosition.T_conn )
				{
					if( x_AutoWeldParams.Site.Fillet.isSymbol ) InsertLine_Site_visible ( view );
					if( x_AutoWeldParams.Site.Fillet.isMark   ) InsertWeldText(view);
				}
				else
				{
					if( x_AutoWeldParams.Site.Butt.isSymbol ) InsertLine_Site_visible ( view );
					if( x_AutoWeldParams.Site.Butt.isMark   ) InsertWeldText(view);
				}
			}
		}
		public void InsertLine_Invisible( x_View view )
		{
			if( DirOut.X == 0 && DirOut.Y == 0 )
				DirOut = Dir2;
			if( Site == Place.Shop )
			{
				if( PartPos == RelativePosition.T_conn )
				{
					if( x_AutoWeldParams.Shop.FilletHide.isSymbol ) InsertLine_Shop_invisible ( view );
					if( x_AutoWeldParams.Shop.FilletHide.isMark	  ) InsertWeldText(view);
				}
				else
				{
					if( x_AutoWeldParams.Shop.ButtHide.isSymbol ) InsertLine_Shop_invisible ( view );
					if( x_AutoWeldParams.Shop.ButtHide.isMark   ) InsertWeldText(view);
				}
			}
			else
			{
				if( PartPos == RelativePosition.T_conn )
				{
					if( x_AutoWeldParams.Site.FilletHide.isSymbol ) InsertLine_Site_invisible ( view );
					if( x_AutoWeldParams.Site.FilletHide.isMark   ) InsertWeldText(view);
				}
				else
				{
					if( x_AutoWeldParams.Site.ButtHide.isSymbol ) InsertLine_Site_invisible( view );
					if( x_AutoWeldParams.Site.ButtHide.isMark   ) InsertWeldText(view);
				}
			}
		}
		/// <summary>
		/// Repeats the shop symbol every dlt along the weld's XY projection, centred on it.
		/// Example: ShopWidth 2, scale 20 gives dlt 40; a length of 130 gives num 3 and factor 5,
		/// so symbols fall at 5, 45, 85 and 125, each 5 from an end.
		/// </summary>
		void InsertLine_Shop_visible( x_View view )
		{
			// 获取数据
			int mult = 1;
			Vector dir = DirOut;
			if( PartPos == RelativePosition.Butt )
				dir = Dir1;
			Point pt1 = new Point(StartPoint.X, StartPoint.Y,0);
			Point pt2 = new Point(EndPoint.X, EndPoint.Y,0);
			double longth	 = Math.Sqrt((pt1.X-pt2.X)*(pt1.X-pt2.X)+(pt1.Y-pt2.Y)*(pt1.Y-pt2.Y));
			// Used only as the length of dir_symbol, the sideways offset vector.
			double sym_angle = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号旋转角参数
			double dlt		 = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号间隔
			Vector move		 = new Vector( pt2.X-pt1.X, pt2.Y-pt1.Y,0 );
			move.Normalize( dlt );															// 符号间隔平移向量
			// The plane's normal is the weld direction, so projecting onto it strips the
			// along-weld part of dir and leaves the sideways direction.
			GeometricPlane plane	= new GeometricPlane( pt1, move );
			Vector dir_symbol		= x_Math.Projection.VectorNew( dir, plane );
			dir_symbol.Z = 0;
			dir_symbol.Normalize( sym_angle );
			int num = (int)(longth/dlt);
			double factor = (longth-dlt*num)/2;
			// Shifts the start by factor along the weld so the leftover length is split evenly
			// between both ends.
			x_Math.Translate.Point( pt1, move, factor );
			// 有两根坡口焊缝
			if( PartPos == RelativePosition.Butt )
			{
				// Butt welds shift the start one offset back across the weld and double the symbol
				// height.
				x_Math.Translate.Point( pt1, dir_symbol, -sym_angle );
				mult = 2;
			}
			// Builds a full 0–360 direction angle from the unsigned angle and the sign of Y, then
			// turns it 90 degrees; e.g. dir_symbol along +Y gives 90, then 0.
			double angle = x_Math.Vector.Angle_180( dir_symbol, new Vector(1,0,0) ) * 180 / Math.PI;
			if( dir_symbol.Y < 0 )
				angle = 360 - angle;
			angle = angle - 90;
			SymbolInfo si = new SymbolInfo(x_AutoWeldParams.SymbolFile, 21);
			Symbol symbol = new Symbol(view.Ref, pt1, si);
			symbol.Attributes.Color = ColorByIndex(x_AutoWeldParams.Shop.ColorIndex);
			symbol.Attributes.Angle = angle;
			symbol.Attributes.Height = mult * 2 * x_AutoWeldParams.ShopWidth;
			// One Symbol object is inserted again and again, with its InsertionPoint advanced by
			// move after each insert; >= lets a symbol land exactly on the far end.
			while( longth >= 0 )
			{
				symbol.Insert();
				symbol.InsertionPoint.Translate( move.X, move.Y, move.Z );
				longth -= dlt;
			}
		}
		/// <summary>
		/// Draws pairs of symbols dlt apart, with a 2 × dlt gap between pairs. Example: dlt 40,
		/// length 400 gives num 3 and factor 0, and symbols at 0, 40, 120, 160, 240, 280, 360, 400.
		/// </summary>
		void InsertLine_Shop_invisible( x_View view )
		{
			// 获取数据
			int mult = 1;
			Vector dir = DirOut;
			if( PartPos == RelativePosition.Butt )
				dir = Dir1;
			Point pt1 = new Point(StartPoint.X, StartPoint.Y,0);
			Point pt2 = new Point(EndPoint.X, EndPoint.Y,0);
			double longth	 = Math.Sqrt((pt1.X-pt2.X)*(pt1.X-pt2.X)+(pt1.Y-pt2.Y)*(pt1.Y-pt2.Y));
			double sym_angle = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号旋转角参数
			double dlt		 = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号间隔
			double sym_dlt	 = 2*dlt;
			Vector move		 = new Vector( pt2.X-pt1.X, pt2.Y-pt1.Y,0 );
			move.Normalize( dlt );															// 符号间隔平移向量
			GeometricPlane plane	= new GeometricPlane( pt1, move );
			Vector dir_symbol		= x_Math.Projection.VectorNew( dir, plane );
			dir_symbol.Z = 0;
			dir_symbol.Normalize( sym_angle );
			Vector sym_move		 = new Vector( pt2.X-pt1.X, pt2.Y-pt1.Y,0 );
			sym_move.Normalize( sym_dlt );												// 符号间隔平移向量
			// num counts gaps; the pattern needs dlt × (num+1) + sym_dlt × num, and num is reduced
			// when that exceeds the length.
			int num = (int)(longth/(dlt+sym_dlt));
			if( longth < dlt*(num+1) + sym_dlt*num )
				num--;
			double factor = (longth-dlt*(num+1) - sym_dlt*num)/2;
			x_Math.Translate.Point( pt1, move, factor );
			// After centring, longth is the span the symbol loop has to cover.
			longth -= 2*factor;
			// 有两根坡口焊缝
			if( PartPos == RelativePosition.Butt )
			{
				x_Math.Translate.Point( pt1, dir_symbol, -sym_angle );
				mult = 2;
			}
			double angle = x_Math.Vector.Angle_180( dir_symbol, new Vector(1,0,0) ) * 180 / Math.PI;
			if( dir_symbol.Y < 0 )
				angle = 360 - angle;
			angle = angle - 90;
			SymbolInfo si = new SymbolInfo(x_AutoWeldParams.SymbolFile, 21);
			Symbol symbol = new Symbol(view.Ref, pt1, si);
			symbol.Attributes.Color = ColorByIndex(x_AutoWeldParams.Shop.ColorIndex);
			symbol.Attributes.Angle = angle;
			symbol.Attributes.Height = mult * 2 * x_AutoWeldParams.ShopWidth;
			while( longth > 0 )
			{
				symbol.Insert();
				symbol.InsertionPoint.Translate( move.X, move.Y, move.Z );
				longth -= dlt;
				// Stops between the two symbols of a pair once the span is used up.
				if( longth < 0 )
					break;
				symbol.Insert();
				symbol.InsertionPoint.Translate( sym_move.X, sym_move.Y, sym_move.Z );
				longth -= sym_dlt;
			}
		}
		/// <summary>
		/// Same centred layout as the shop routine, but uses the site symbol and colour, and each
		/// step adds 0.5 × scale to dlt.
		/// </summary>
		void InsertLine_Site_visible( x_View view )
		{
			// 获取数据
			int mult = 1;
			Vector dir = DirOut;
			if( PartPos == RelativePosition.Butt )
				dir = Dir1;
			Point pt1 = new Point(StartPoint.X, StartPoint.Y,0);
			Point pt2 = new Point(EndPoint.X, EndPoint.Y,0);
			double longth	 = Math.Sqrt((pt1.X-pt2.X)*(pt1.X-pt2.X)+(pt1.Y-pt2.Y)*(pt1.Y-pt2.Y));
			double sym_angle = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号旋转角参数
			double dlt		 = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号间隔
			// Extra spacing of half a paper unit, scaled to the view.
			double dlt_oth	 = 0.5*view.Ref.Attributes.Scale;
			Vector move		 = new Vector( pt2.X-pt1.X, pt2.Y-pt1.Y,0 );
			move.Normalize( dlt + dlt_oth );												// 符号间隔平移向量
			GeometricPlane plane	= new GeometricPlane( pt1, move );
			Vector dir_symbol		= x_Math.Projection.VectorNew( dir, plane );
			dir_symbol.Z = 0;
			dir_symbol.Normalize( sym_angle );
			int num = (int)(longth/(dlt+dlt_oth));
			if( longth < dlt*(num+1) + dlt_oth*num )
				num--;
			double factor = (longth-dlt*(num+1) - dlt_oth*num)/2;
			x_Math.Translate.Point( pt1, move, factor );
			longth -= 2*factor;
			// 有两根坡口焊缝
			if( PartPos == RelativePosition.Butt )
			{
				x_Math.Translate.Point( pt1, dir_symbol, -sym_angle );
				mult = 2;
			}
			double angle = x_Math.Vector.Angle_180( dir_symbol, new Vector(1,0,0) ) * 180 / Math.PI;
			if( dir_symbol.Y < 0 )
				angle = 360 - angle;
			angle = angle - 90;
			SymbolInfo si = new SymbolInfo(x_AutoWeldParams.SymbolFile, 20);
			Symbol symbol = new Symbol(view.Ref, pt1, si);
			symbol.Attributes.Color = ColorByIndex(x_AutoWeldParams.Site.ColorIndex);
			symbol.Attributes.Angle = angle;
			symbol.Attributes.Height = mult * 2 * x_AutoWeldParams.ShopWidth;
			// Unlike the shop routine, the loop uses > so no symbol is added once the remaining
			// length reaches exactly zero.
			while( longth > 0 )
			{
				symbol.Insert();
				symbol.InsertionPoint.Translate( move.X, move.Y, move.Z );
				longth -= (dlt+dlt_oth);
			}
		}
		/// <summary>
		/// Site version of the paired pattern. Symbols within a pair are dlt + dlt_oth apart, and
		/// pairs are separated by dlt + dlt_sym.
		/// </summary>
		void InsertLine_Site_invisible( x_View view )
		{
			// 获取数据
			int mult = 1;
			Vector dir = DirOut;
			if( PartPos == RelativePosition.Butt )
				dir = Dir1;
			Point pt1 = new Point(StartPoint.X, StartPoint.Y,0);
			Point pt2 = new Point(EndPoint.X, EndPoint.Y,0);
			double longth	 = Math.Sqrt((pt1.X-pt2.X)*(pt1.X-pt2.X)+(pt1.Y-pt2.Y)*(pt1.Y-pt2.Y));
			double sym_angle = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号旋转角参数
			double dlt		 = x_AutoWeldParams.ShopWidth*view.Ref.Attributes.Scale;		// 符号间隔
			double dlt_oth	 = 0.5*view.Ref.Attributes.Scale;
			double dlt_sym	 = dlt + 2*dlt_oth;
			Vector move		 = new Vector( pt2.X-pt1.X, pt2.Y-pt1.Y,0 );
			move.Normalize( dlt + dlt_oth );												// 符号间隔平移向量
			GeometricPlane plane	= new GeometricPlane( pt1, move );
			Vector dir_symbol		= x_Math.Projection.VectorNew( dir, plane );
			dir_symbol.Z = 0;
			dir_symbol.Normalize( sym_angle );
			Vector move_sym		 = new Vector( pt2.X-pt1.X, pt2.Y-pt1.Y,0 );
			move_sym.Normalize( dlt + dlt_sym );												// 符号间隔平移向量
			// The fit check assumes num pairs with num−1 gaps between them; num is reduced when
			// that does not fit, and factor centres the rest.
			int num = (int)(longth/(2*dlt+dlt_oth+dlt_sym));
			if( longth < 2*num*dlt + num*dlt_oth + (num-1)*dlt_sym )
				num--;
			double factor = (longth-2*num*dlt - num*dlt_oth - (num-1)*dlt_sym)/2;
			x_Math.Translate.Point( pt1, move, factor );
			longth -= 2*factor;
			// 有两根坡口焊缝
			if( PartPos == RelativePosition.Butt )
			{
				x_Math.Translate.Point( pt1, dir_symbol, -sym_angle );
				mult = 2;
			}
			double angle = x_Math.Vector.Angle_180( dir_symbol, new Vector(1,0,0) ) * 180 / Math.PI;
			if( dir_symbol.Y < 0 )
				angle = 360 - angle;
			angle = angle - 90;
			SymbolInfo si = new SymbolInfo(x_AutoWeldParams.SymbolFile, 20);
			Symbol symbol = new Symbol(view.Ref, pt1, si);
			symbol.Attributes.Color = ColorByIndex(x_AutoWeldParams.Site.ColorIndex);
			symbol.Attributes.Angle = angle;
			symbol.Attributes.Height = mult * 2 * x_AutoWeldParams.ShopWidth;
			while( longth > 0 )
			{
				symbol.Insert();
				symbol.InsertionPoint.Translate( move.X, move.Y, move.Z );
				longth -= dlt+dlt_oth;
				if( longth < 0 )
					break;
				symbol.Insert();
				symbol.InsertionPoint.Translate( move_sym.X, move_sym.Y, move_sym.Z );
				longth -= dlt+dlt_sym;
			}
		}
		/// <summary>
		/// Places the mark text offset sideways from TextPoint and rotated by the weld's outward
		/// direction.
		/// </summary>
		public void InsertWeldText( x_View view )
		{
			if( Mark == "" )
				return ;
			Point pt1 = new Point(StartPoint.X, StartPoint.Y,0);
			Point pt2 = new Point(EndPoint.X, EndPoint.Y,0);
			Vector weldDir		= new Vector(pt2.X-pt1.X, pt2.Y-pt1.Y,0);
			GeometricPlane waplane	= new GeometricPlane(pt1, weldDir);
			Point pt_text = x_New.Point( TextPoint );
			// Strips the along-weld part of DirOut and flattens it to XY, leaving the sideways
			// offset direction for the text.
			Vector dir = x_Math.Projection.VectorNew( DirOut, waplane );
			dir.Z = 0;
			Text text = new Text( view.Ref, pt_text, Mark );
			text.Attributes.Font.Name = x_AutoWeldParams.Mark.Font;
			text.Attributes.Font.Bold = x_AutoWeldParams.Mark.isBold;
			text.Attributes.Font.Italic = x_AutoWeldParams.Mark.isItalic;
			text.Attributes.Font.Color = ColorByIndex(x_AutoWeldParams.Mark.ColorIndex);
			text.Attributes.Frame.Color = text.Attributes.Font.Color;
			text.Attributes.Frame.Type = FrameTypes.None;
			text.Attributes.ArrowHead.ArrowPosition = ArrowheadPositions.None;
			text.Attributes.Alignment = TextAlignment.Left;
			if( isRound )
				text.Attributes.Frame.Type = FrameTypes.Rectangular;
			else if( x_AutoWeldParams.Mark.isUnderline )
				text.Attributes.Frame.Type = FrameTypes.Line;
			// Offset equals ShopWidth plus half the font height plus 1, times view scale, which
			// clears the symbol row. E.g. ShopWidth 2, font height 2.5, scale 20 gives 85.
			double factor = ( x_AutoWeldParams.ShopWidth +
							  text.Attributes.Font.Height/2 + 1)
							*view.Ref.Attributes.Scale;
			text.InsertionPoint = x_Math.Translate.PointNew( pt_text, dir, factor );
			Vector dir_x = new Vector(1,0,0);
			double angle = x_Math.Vector.Angle_180( dir, dir_x ) * 180 / Math.PI;
			double limit1 = 1;															// 与y轴夹角范围参数
			// The cross-product sign picks a side only when dir is more than 1 degree off the X
			// axis. Example: dir along −Y gives 90, Z of X×(−Y) is negative, so the angle becomes
			// 270 and the text gets 360.
			if( limit1 < angle && angle < 180-limit1 )
			{
				Vector cross = dir_x.Cross(dir);
				if( cross.Z < 0 )
					angle = 360 - angle;
			}
			text.Attributes.Angle = angle + 90;
			text.Insert();
		}
		/// <summary>
		/// Maps palette indices 0–13 to drawing colours; any other index falls back to Gray2, the
		/// same colour as index 3.
		/// </summary>
		DrawingColors ColorByIndex( int index )
		{
			DrawingColors dcolor = DrawingColors.Gray2 ;
			switch( index )
			{
				case 0 : dcolor = DrawingColors.White ; break ;
				case 1 : dcolor = DrawingColors.Black ; break ;
				case 2 : dcolor = DrawingColors.Gray1 ; break ;
				case 3 : dcolor = DrawingColors.Gray2 ; break ;
				case 4 : dcolor = DrawingColors.Gray3 ; break ;
				case 5 : dcolor = DrawingColors.Gray4 ; break ;
				case 6 : dcolor = DrawingColors.Gray5 ; break ;
				case 7 : dcolor = DrawingColors.Gray6 ; break ;
				case 8 : dcolor = DrawingColors.Red	  ; break ;
				case 9 : dcolor = DrawingColors.Yellow ; break ;
				case 10: dcolor = DrawingColors.Magenta; break ;
				case 11: dcolor = DrawingColors.Cyan   ; break ;
				case 12: dcolor = DrawingColors.Blue   ; break ;
				case 13: dcolor = DrawingColors.Green  ; break ;
				default : break ;
			}
			return dcolor;
		}
		/// <summary>
		/// Works on copies, so Dir1 and Dir2 are untouched. The unit vectors' sum is their
		/// bisector. Its 0–360 angle to X is reduced by the Angle_90 result times 90/π, which turns
		/// a radian value into half of it in degrees. Example: (1,0,0) and (0,1,0) give a bisector
		/// at 45; with π/2 from Angle_90 the result is 0.
		/// </summary>
		double SymAngle( Vector v1, Vector v2 )
		{
			v1 = x_New.Vector( v1 );
			v2 = x_New.Vector( v2 );
			v1.Normalize( 1 );
			v2.Normalize( 1 );
			Vector summ = x_Math.Vector.Summ( v1, v2 );
			double angle = x_Math.Vector.Angle_180( summ, new Vector(1,0,0) ) * 180 / Math.PI;
			if( summ.Y < 0 )
				angle = 360 - angle;
			angle -= x_Math.Vector.Angle_90( v1, v2 ) * 90 / Math.PI;
			return angle;
		}
		#endregion

	}
}
