using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace R{
	// counting path difference

	public class VisualEngine{
		private ProjectInfo settings=null;
		// store heights in array and manipulate
		private double[,]  field=null;
		private double fieldMin=double.MaxValue, fieldMax=double.MinValue;
		/// <summary>
		/// Marks empty cells; refresh skips it so it never enters the min/max range.
		/// </summary>
		private double BACKGROUND_COLOR=double.MinValue;

		private int cropW=0;
		private int cropH=0;

		private int yTop=0;
		private int yBot=0;

		public VisualEngine(ProjectInfo project){
			settings=project;
		}

		public ProjectInfo Geometry{get{ return settings;}}

		/// <summary>
		/// Order matters: the field is cleared, curve values are written, gaps are filled, then the
		/// top and bottom rows are found on the filled field.
		/// </summary>
		public bool generateMatrix(ArrayList curves, int refIndex, int cropWidth, int cropHeight){
			if (curves==null || refIndex<0) return false;
			cropW=cropWidth;
			cropH=cropHeight;
			fieldMin=double.MaxValue; fieldMax=double.MinValue;
			field=new double[cropW, cropH];
			darken();
			estimateRefValues(curves, refIndex);
			estimateVacuum();
			background_coords();
			return true;
		}

		private void turnMatrixOver(){
			double t=0;
			for(int i=0;i<cropW;i++)
			{
				for(int j=0;j<cropH;j++)
				{
					t=field[i,j];
					field[i,j]=field[cropW-1-i, cropH-1-j];
					field[cropW-1-i, cropH-1-j]=t;

				}
			}
		
		}
 

		// to count up values of optic path distance
    
		private double optLengthDiff(int deltaK, int distance){
			// Path difference in meters: lambda per fringe order minus the tilt term for the pixel
			// offset, e.g. deltaK=1, distance=0 gives 630e-9.
			return settings.Lambda*deltaK-settings.A*distance*settings.XMultiplier*settings.MPP/settings.LScreen;
		}

		private void set(int x, int y, double val){
			refresh(val);
			field[x,y]=val;
			
		}
		private void refresh(double val){
			if(val!=BACKGROUND_COLOR){
				fieldMin=(fieldMin>val)?val:fieldMin;
				fieldMax=(fieldMax<val)?val:fieldMax;
			}
		}
    
		// creates a dark (closed) field
		private void darken(){
			for(int i=0;i<cropW;i++)
				for(int j=0;j<cropH;j++)
					set(i,j,BACKGROUND_COLOR);
		}
    
		private void estimateRefValues(ArrayList curves, int refIndex){
			Curve refCurve=(Curve)curves[refIndex];
			ProgressForm pf=new ProgressForm();
			pf.Title="Reference values";
			pf.reset(field.GetLength(1));
			pf.Open();
			Point refPoint=refCurve.RefPoint;	    
			int xx=0;
			double opt=0;

			int endingy=field.GetLength(1);
			for(int y=0; y<endingy; y++){
				for(int i=0;i<curves.Count;i++){
					// Each curve contributes at most one point per row; its fringe order is its
					// index relative to the reference curve.
					int x=((Curve)curves[i]).getFirstXByY(y);
					if(x<0) continue;
					xx=x-refPoint.X;
					opt=optLengthDiff(i-refIndex, xx);
					// writing array
					set(x,y, opt);
				}
				pf.performStep();
			}
			pf.Close();
		}

		private int findLeft(int x, int y){
			for(int i=x-1;i>=0;i--) 
				if(field[i,y]!=BACKGROUND_COLOR) return i;
			return -1;
		}
		private int findRight(int x, int y){
			for(int i=x+1;i<cropW;i++)
				if(field[i,y]!=BACKGROUND_COLOR) return i;
			return -1;
		}

		// estimates vacuum
		private void estimateVacuum(){ // count up "non set" values averaging them from left and right
			
			
			double[,] newField=new double[cropW, cropH];
			ProgressForm pf=new ProgressForm();
			pf.Title="Media averaging";
			pf.reset(cropH);
			pf.Open();
			for(int y=0;y<cropH;y++){
				for(int x=0; x<cropW; x++){
					if(field[x,y]!=BACKGROUND_COLOR) {
						// set WITHOUT REFRESING!!!!
						newField[x,y]=field[x,y];
						continue;
					}
					// we hawe detected an empty dot
					int xl=findLeft(x,y);
					int xr=findRight(x,y);
					if (xl>=0 && xr>0){
						double dl=x-xl;
						double dr=xr-x;
						double dlr=dl+dr;
						double val=field[xl,y]*dr/dlr+field[xr,y]*dl/dlr;
						//set by refresh
						refresh(val);
						newField[x,y]=val;
					}else if(xl>=0 || xr>0){
						// With a set cell on one side only, its value is copied, so the row edges
						// stay flat.
						newField[x,y]=(xl>=0)?field[xl,y]:field[xr,y];
					}else{
						// still empty
						newField[x,y]=BACKGROUND_COLOR;
					}
				}
				pf.performStep();
			}
			pf.Close();
			// Reading field while writing newField keeps filled cells from feeding later ones in
			// the same row.
			field=newField;
		}
    


  
		public FImage buildImage(){
			// Returns null when every value is equal, which also avoids dividing by zero below.
			if (fieldMin==fieldMax) return null;
			FImage image=new FImage(cropW,cropH);
			for(int i=0;i<cropW;i++)
				for(int j=0;j<cropH;j++){
					double B=0;
					// Empty cells and values within one pixel's tilt step of zero get the grey
					// level that zero maps to.
					if(field[i,j]==BACKGROUND_COLOR) B=255*Math.Abs(fieldMin)/(fieldMax-fieldMin); else
					B=(Math.Abs(field[i,j])<=error())?255*Math.Abs(fieldMin)/(fieldMax-fieldMin):255*(field[i,j]-fieldMin)/(fieldMax-fieldMin);
					

					image.set(i,j,(byte)B);
				}
			return image;
		}

		// count up some quality parameters in the structure

		public int fringeStep(){
			// Fringe spacing in pixels, truncated; about 54 with the default geometry.
			return (int)(settings.Lambda*settings.LScreen/settings.A/settings.MPP);
		}

		// if the optlengthdiff of two bordering points are not greater than this constant we may consider they are in the one fringe
		public double error(){
			return settings.MPP*settings.XMultiplier*settings.A/settings.LScreen;
		}
		// width of pattern in micrometers
		public int widthMKM(){
			return ((int)(cropW*settings.MPP*1e6));
		}
		// height of pattern in micrometers
		public int heightMKM(){
			return ((int)(cropH*settings.MPP*1e6));
		}

		// convert m into nm and returns integer value
		public int optlengthdiffNM(int i, int j){
			try {
				return (int)(field[i,j]*1e9); 
			}
			catch(Exception) {return 0;}
		}
 

		// count up horizontal angle
		public double hor_angle(int y){
			double result=0;
			// Slope across the whole row, converted to sample meters before the arctangent.
			result=Math.Abs(field[cropW-1, y]-field[0, y])/(cropW*settings.MPP*settings.XMultiplier*settings.image2sample_coeff());
			return Math.Atan(result);
		}
		// count up vertical angle
		public double ver_angle(int x){
			double result=0;
			result=Math.Abs(field[x,yTop]-field[x, yBot])/(Height*settings.MPP*settings.YMultiplier*settings.image2sample_coeff());
			return Math.Atan(result);
		}

		public int YTop{get{ return yTop;}}
		public int YBot{get{ return yBot;}}
		public int Height{get{ return Math.Abs(yBot-yTop);}}

		/// <summary>
		/// Scans the middle column from each end to the first filled cell; with none, yTop is cropH
		/// and yBot is -1.
		/// </summary>
		private void background_coords(){
			int y=0;
			int x=cropW/2;
			while(y<cropH && field[x,y]==BACKGROUND_COLOR)
				y++;
			yTop=y;

			y=cropH-1;
			while(y>=0 && field[x, y]==BACKGROUND_COLOR)
				y--;
			yBot=y;
		}
	}
}
