/*
 * Renders a Paint.NET effect that draws a run of nested polygons in alternating primary and
 * secondary colours. Each polygon is made by moving every vertex of the previous one part of the
 * way toward the next vertex. SpiroGraphConfigToken carries the dialog's six numeric settings and
 * six check boxes into SpiroGraph.Render. Render rebuilds all the geometry on each call from the
 * selection's bounding rectangle, copies source pixels for its rectangles of interest, and then
 * paints the levels over them. Resource1 loads the embedded icon for the menu entry on first use.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using PaintDotNet;
using PaintDotNet.Effects;

namespace PaintDotNet.Effects{
	/// <summary>
	/// Holds the effect's settings; Clone goes through the protected copy constructor, so every one
	/// of the twelve fields is carried into the copy.
	/// </summary>
	public class SpiroGraphConfigToken : EffectConfigToken{
		private int Amount1;
		private int Amount2;
		private int Amount3;
		private int Amount4;
		private int Amount5;
        private int Amount6;
		private bool CheckB1;
		private bool CheckB2;
		private bool CheckB3;
        private bool CheckB4;
        private bool CheckB5;
        private bool CheckB6;
		//Number of vertices
		public int amount1{
			get{return Amount1;}
			set{Amount1 = value;}
		}
		//Smoothing
		public int amount2{
			get{return Amount2;}
			set{Amount2 = value;}
		}
		//Coverage
		public int amount3{
			get{return Amount3;}
			set{Amount3 = value;}
		}
		//Extension
		public int amount4{
			get{return Amount4;}
			set{Amount4 = value;}
		}
		//Rotation
		public int amount5{
			get{return Amount5;}
			set{Amount5 = value;}
		}
        //Scale
        public int amount6{
        	get{return Amount6;}
        	set{Amount6 = value;}
        }
		//Lines Light
		public bool checkb1{
			get{return CheckB1;}
			set{CheckB1 = value;}
		}
		//Lines Dark
		public bool checkb2{
			get{return CheckB2;}
			set{CheckB2 = value;}
		}
		//Shapes
		public bool checkb3{
			get{return CheckB3;}
			set{CheckB3 = value;}
		}
        //Gradients
        public bool checkb4{
        	get{return CheckB4;}
        	set{CheckB4 = value;}
        }
        //Circle
        public bool checkb5{
        	get{return CheckB5;}
        	set{CheckB5 = value;}
        }
        //Monochrome
        public bool checkb6{
        	get{return CheckB6;}
        	set{CheckB6 = value;}
        }
		/// <summary>
		/// Defaults give a five-sided figure, smoothing 5, coverage 50, extension 98 percent, no
		/// rotation, full scale, and filled shapes as the only drawing mode.
		/// </summary>
		public SpiroGraphConfigToken():base(){ 
			Amount1 = 5;
			Amount2 = 5;
			Amount3 = 50;
			Amount4 = 98;
			Amount5 = 0;
            Amount6 = 100;
            CheckB1 = false;
            CheckB2 = false;
            CheckB3 = true;
            CheckB4 = false;
            CheckB5 = false;
            CheckB6 = false;
		}
		/// <summary>
		/// Arguments follow the order amount1 to amount6, then checkb1 to checkb6.
		/// </summary>
		public SpiroGraphConfigToken(int Amount1, int Amount2, int Amount3, int Amount4, int Amount5, int Amount6, bool CheckB1, bool CheckB2, bool CheckB3, bool CheckB4, bool CheckB5, bool CheckB6) {
    		this.Amount1 = Amount1;
    		this.Amount2 = Amount2;
    		this.Amount3 = Amount3;
    		this.Amount4 = Amount4;
    		this.Amount5 = Amount5;
            this.Amount6 = Amount6;
            this.CheckB1 = CheckB1;
            this.CheckB2 = CheckB2;
            this.CheckB3 = CheckB3;
            this.CheckB4 = CheckB4;
            this.CheckB5 = CheckB5;
            this.CheckB6 = CheckB6;
		}
		protected SpiroGraphConfigToken(SpiroGraphConfigToken copyMe) : base(copyMe) {
			Amount1 = copyMe.Amount1;
			Amount2 = copyMe.Amount2;
			Amount3 = copyMe.Amount3;
			Amount4 = copyMe.Amount4;
			Amount5 = copyMe.Amount5;
            Amount6 = copyMe.Amount6;
            CheckB1 = copyMe.CheckB1;
            CheckB2 = copyMe.CheckB2;
            CheckB3 = copyMe.CheckB3;
            CheckB4 = copyMe.CheckB4;
            CheckB5 = copyMe.CheckB5;
            CheckB6 = copyMe.CheckB6;
		}
		public override object Clone() {
			return new SpiroGraphConfigToken(this);
		}
	}
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resource1 {
        
        /// <summary>
        /// Created on the first read of ResourceManager and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set, and a null culture makes ResourceManager look up
        /// resources for the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PaintDotNet.Effects.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap icon {
            get {
                // GetObject returns null when no resource has this name, and the cast then passes
                // that null on.
                object obj = ResourceManager.GetObject("icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
    
	public class SpiroGraph : Effect{
		//Save values
		public int tk1;
		public int tk2;
		public int tk3;
		public int tk4;
		public int tk5;
		public int tk6;
		/// <summary>
		/// Render clears this whenever any setting differs from the copy stored in the tk and tkb
		/// fields at the previous call.
		/// </summary>
		public bool Init;
		public bool tkb1;
		public bool tkb2;
		public bool tkb3;
		public bool tkb4;
		public bool tkb5;
        public bool tkb6;
				
		//Effect's name
		public static string StaticName {
			get {
				return "SpiroGraph";
			}
		}
		//Effect's icon (shows up in the Effects menu)
		public static Bitmap StaticIcon {
			get {
				return Resource1.icon;
			}
		}
		//Effect's menu (Adjustments,Artistic...) where it shows up in the PDN menu
		public static string StaticSubMenuName {
			get {
				return SubmenuNames.Render;
			}
		}
		/// <summary>
		/// EffectFlags.Configurable makes the host open the dialog from CreateConfigDialog before
		/// rendering.
		/// </summary>
		public SpiroGraph() : base(StaticName, StaticIcon, StaticSubMenuName, EffectFlags.Configurable) {
			
		}
		
		//Create your custom Dialog
		public override EffectConfigDialog CreateConfigDialog() {
			return new SpiroGraphConfigDialog();
		}
		
		//Effect rendering method
		public override void Render(EffectConfigToken parameters, RenderArgs dstArgs, RenderArgs srcArgs, Rectangle[] rois, int startIndex, int length) {
			
			// Assumes the token came from SpiroGraphConfigDialog; any other token type throws an
			// InvalidCastException here.
			SpiroGraphConfigToken myParams = (SpiroGraphConfigToken)parameters;
			
			// read slider values
    		int	nb_vertices = myParams.amount1;
    		int	smoothing = myParams.amount2;
    		// Coverage is turned into the percentage of r_max at which shrinking stops, so
    		// coverage 50 stops at half the outer radius and a higher coverage lets levels run
    		// closer to the centre.
    		int	detail = 100 - myParams.amount3;
    		int	extension = myParams.amount4;
    		float scale = myParams.amount6/100f;
    		// Degrees become radians and are negated, because screen y grows downward; a positive
    		// rotation therefore turns the figure counterclockwise on screen.
    		float angle_start = (float)(-myParams.amount5/180f*Math.PI);

            bool light = myParams.checkb1;
            bool dark = myParams.checkb2;
            bool shapes = myParams.checkb3;
            bool gradients = myParams.checkb4;
            bool circle = myParams.checkb5;
            bool monochrome = myParams.checkb6;

            // Caps the number of shrinking steps for settings where the first vertex never gets
            // inside the threshold.
            int	detail_max = 2000;
			int		xa, ya, Nits;
			Nits = 0;
			
			//take save values
			if (tk1 != myParams.amount1){
				tk1 = myParams.amount1;
				Init = false;
			}
			if (tk2 != myParams.amount2){
				tk2 = myParams.amount2;
				Init = false;
			}

			if (tk3 != myParams.amount3){
				tk3 = myParams.amount3;
				Init = false;
			}
			if (tk4 != myParams.amount4){
				tk4 = myParams.amount4;
				Init = false;
			}
			if (tk5 != myParams.amount5){
				tk5 = myParams.amount5;
				Init = false;
			}
			if (tk6 != myParams.amount6){
				tk6 = myParams.amount6;
				Init = false;
			}
			if (tkb1 != myParams.checkb1){
				tkb1 = myParams.checkb1;
				Init = false;
			}
			if (tkb2 != myParams.checkb2){
				tkb2 = myParams.checkb2;
				Init = false;
			}
			if (tkb3 != myParams.checkb3){
				tkb3 = myParams.checkb3;
				Init = false;
			}
			if (tkb4 != myParams.checkb4){
				tkb4 = myParams.checkb4;
				Init = false;
			}
			if (tkb5 != myParams.checkb5){
				tkb5 = myParams.checkb5;
				Init = false;
			}
			if (tkb6 != myParams.checkb6){
				tkb6 = myParams.checkb6;
				Init = false;
			}
			
			// Get rectangle and center
			Rectangle sel = EnvironmentParameters.GetSelection(srcArgs.Bounds).GetBoundsInt();
			long	rect_width = sel.Right  -sel.Left;
			long	rect_height= sel.Bottom -sel.Top;
			// Integer division; for example Left 10 and width 201 give cx = 100 + 10 = 110.
			long	cx = (sel.Right-sel.Left)/2 + sel.Left;
			long	cy = (sel.Bottom-sel.Top)/2 + sel.Top;
			
			// Calculate the maxima distances
			int r_max = (int)(extension * Math.Min(rect_width,rect_height)/(2*100));
			
			// Primary, alternate colors, brush width
			ColorBgra PrimaryColor = EnvironmentParameters.PrimaryColor;
			ColorBgra SecondaryColor = EnvironmentParameters.SecondaryColor;
			int nthick = (int) EnvironmentParameters.BrushWidth;
			
			// Create brushes and pens for drawing lines
			System.Drawing.SolidBrush brush = new SolidBrush(Color.FromArgb(PrimaryColor.A,PrimaryColor.R,PrimaryColor.G,PrimaryColor.B));
			System.Drawing.SolidBrush brush2 = new SolidBrush(Color.FromArgb(SecondaryColor.A,SecondaryColor.R,SecondaryColor.G,SecondaryColor.B));
			System.Drawing.Drawing2D.LinearGradientBrush grad_fill;
			Pen pen = new Pen(brush, nthick);
			Pen pen2 = new Pen(brush2, nthick);
			// Only the outline pens switch to black and white; fills still use the primary and
			// secondary brushes.
			if (monochrome){
				pen.Dispose();
				pen2.Dispose();
				pen = new Pen(Color.Black, nthick);
				pen2 = new Pen(Color.White, nthick);
			}
			
			bool even_level = true;
			
			// One extra slot holds a copy of vertex 0, so vertex nb_vertices-1 has a next vertex
			// to move toward.
			double[] x = new double[nb_vertices + 1];
			double[] y = new double[nb_vertices + 1];
			double[] iniX = new double[nb_vertices + 1];
			double[] iniY = new double[nb_vertices + 1];
			int i;
			
			// array initialisation
			for (i = 0; i < nb_vertices; i++){
				// Places vertex i on a circle of radius r_max at angle_start plus i/nb_vertices of
				// a full turn, giving a regular polygon.
				x[i] = cx + r_max * Math.Cos(angle_start + (i * 2.0 * Math.PI)/nb_vertices);
				iniX[i] = x[i];
				y[i] = cy + r_max * Math.Sin(angle_start + (i * 2.0 * Math.PI)/nb_vertices);
				iniY[i] = y[i];
			}
			
			x[nb_vertices] = x[0];
			iniX[nb_vertices] = x[nb_vertices];
			y[nb_vertices] = y[0];
			iniY[nb_vertices] = y[nb_vertices];
			
			//end of initialisation
			xa = 0; ya = 0;
			Nits = 0;
			
			//eval Nits
			while (Nits < detail_max && Distance(iniX[0],iniY[0],cx,cy)>r_max*detail/100 ){
				Nits ++;
				for (i = 0; i < nb_vertices; i++){
					iniX[i] = iniX[i] + (iniX[i+1]-iniX[i])/smoothing;
					iniY[i] = iniY[i] + (iniY[i+1]-iniY[i])/smoothing;
				}
				// The last slot mirrors slot 0 so vertex nb_vertices-1 moves toward the shifted
				// first vertex and the polygon stays closed.
				iniX[nb_vertices] = iniX[0];
				iniY[nb_vertices] = iniY[0];
			}
			
			// allocate space for iterations array
			Point[][] poi = new Point[Nits+1][];
			
			int j;
			// successive approximations
			for (j = 0; j <= Nits; j++){
				poi[j] = new Point[nb_vertices+1];
				// round doubles to integers, change (X,Y) to (x,y) indices
				for (i = 0; i < nb_vertices + 1; i++){
					if(circle){
						// In circle mode each offset from the centre is stretched by the selection's
						// half width and half height over r_max, so the outer level reaches the
						// selection's edges wherever it sits on the canvas.
						xa = (int)(cx + (cx - sel.Left) * (float)(x[i] - cx) / r_max);
						ya = (int)(cy + (cy - sel.Top) * (float)(y[i] - cy) / r_max);
					}else{
						// Casting truncates toward zero, so vertices snap to whole pixels.
						xa = (int)x[i];
						ya = (int)y[i];
					}
					poi[j][i] = new Point( xa,  ya );
				}
				// The step runs after the level is stored, so level j holds the shape before step
				// j+1.
				for (i = 0; i < nb_vertices; i++){
					x[i] +=  ((x[i+1]-x[i])/smoothing);
					y[i] +=  ((y[i+1]-y[i])/smoothing);
				}
				x[nb_vertices] = x[0];
				y[nb_vertices] = y[0];
			}
			
			// drawing
			lock (dstArgs.Graphics)
			{ // or else the whole effect runs 2x multithreaded on 2 cores
				
				// Draw a polygon from the last array and clip it to selection
				for (int roiIndex = startIndex; roiIndex < startIndex + length; ++roiIndex)
				{
					Rectangle roiRectangle = rois[roiIndex];	
					// Copies source pixels first, so areas the polygons do not cover keep the
					// original image.
					for (int y2 = roiRectangle.Top; y2 < roiRectangle.Bottom; ++y2)
						for (int x2 = roiRectangle.Left; x2 < roiRectangle.Right; ++x2)
							dstArgs.Surface[x2, y2] = srcArgs.Surface[x2, y2];
							
					// Wraps the destination surface to obtain a Graphics object; it is disposed at
					// the end of each rectangle's pass.
					RenderArgs roiArgs = new RenderArgs(dstArgs.Surface);
					Graphics g = roiArgs.Graphics;
					g.SmoothingMode = SmoothingMode.AntiAlias;
					// Clipping keeps this pass from painting outside its own rectangle of
					// interest.
					g.SetClip(roiRectangle);
			
					// Levels are drawn from the outer polygon inward, so each smaller polygon is
					// painted over the larger ones.
					for (i = 0; i <= Nits; i++){
						// P1 and P2 are opposite corners of a box centred on (cx, cy), sized by
						// vertex 0's offset from the centre times scale; they set the direction
						// and length of the gradient.
						Point P1 = new Point((int)(cx-scale*Math.Abs(cx-poi[i][0].X)), (int)(cy-scale*Math.Abs(cy-poi[i][0].Y)));
						Point P2 = new Point((int)(cx+scale*Math.Abs(cx-poi[i][0].X)), (int)(cy+scale*Math.Abs(cy-poi[i][0].Y)));
						
						// Even levels start from the primary colour and odd levels from the
						// secondary, which gives the alternating bands.
						if(i%2 == 0){
							even_level = true;
						}else{
							even_level = false;
						}
						
						//shapes
						if(shapes){
							if(even_level){
								g.FillPolygon(brush, poi[i]);
							}else{
								g.FillPolygon(brush2, poi[i]);
							}
						}
						
						//gradients
						if(gradients){
							// A gradient is used only when the box spans more than 2 pixels in at
							// least one direction; smaller levels get a plain solid fill instead.
							if(Math.Abs(P2.X-P1.X)>2 || Math.Abs(P2.Y-P1.Y)>2){
								if(even_level){
									grad_fill = new LinearGradientBrush(P1, P2, Color.FromArgb(PrimaryColor.A,PrimaryColor.R,PrimaryColor.G,PrimaryColor.B), Color.FromArgb(SecondaryColor.A,SecondaryColor.R,SecondaryColor.G,SecondaryColor.B));
									g.FillPolygon(grad_fill, poi[i]);
								}else{
									// Odd levels reverse the gradient so it runs from the
									// secondary colour to the primary.
									grad_fill = new LinearGradientBrush(P1, P2, Color.FromArgb(SecondaryColor.A,SecondaryColor.R,SecondaryColor.G,SecondaryColor.B), Color.FromArgb(PrimaryColor.A,PrimaryColor.R,PrimaryColor.G,PrimaryColor.B));
									g.FillPolygon(grad_fill, poi[i]);
								}
								grad_fill.Dispose();
							}else if(even_level){
								g.FillPolygon(brush, poi[i]);
							}else{
								g.FillPolygon(brush2, poi[i]);
							}
						}
						
						//lines
						if(light){
							if(even_level){
								g.DrawPolygon(pen, poi[i]);
							}else{
								g.DrawPolygon(pen2, poi[i]);
							}
						}
						//lines
						if(dark){
							if(even_level){
								g.DrawPolygon(pen2, poi[i]);
							}else{
								g.DrawPolygon(pen, poi[i]);
							}
						}
					}
					roiArgs.Dispose();
				}//for loop rois
				
			} //end of lock (dstArgs.Graphics)
			// Pens and brushes are released only after every rectangle has been drawn, because
			// each pass uses them.
			pen.Dispose();
			pen2.Dispose();
			brush.Dispose();
			brush2.Dispose();
		
		} // end of void Render
	
	// returns the distance between two 2D points
	private double Distance(double x1, double y1, double x2, double y2){
		// Euclidean distance, used to measure how far vertex 0 is from the centre.
		return Math.Sqrt(Math.Pow(x1-x2,2) + Math.Pow(y1-y2,2));
	}
	
	
	} //end of class SpiroGraph
}
