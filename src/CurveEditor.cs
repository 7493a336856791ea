using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace R{
  public class CurveEditor{
    /// <summary>
    ///  List of curves
    /// </summary>
    private ArrayList curves=new ArrayList();
    /// <summary>
    /// image dimensions
    /// </summary>
    private int width=0;
    private int height=0;
    public int XStart{
      get                        {return x0;}
    }
    public int YStart{
      get                        {return y0;}
    }
    public int XEnd{
      get                        {return xE;}
    }
    public int YEnd{
      get                        {return yE;}
    }
    private int x0=0;
    private int y0=0;
    private int xE=0;
    private int yE=0;
    public bool CurveSelected=false;
    public int SelectedIndex=-1;
    /// <summary>
    /// which tool to use while editing bitmap
    /// </summary>
    private EditTool editTool=null;
    public EditTool EditInstrument{
      get                            {return editTool;}
      // Null is ignored, so once a tool is set it can only be replaced, never cleared.
      set                            {if(value!=null)    editTool=value;}
    }
    /// <summary>
    /// Image the user sees all the time
    /// </summary>
    private FImage origImage=null;
    /// <summary>
    /// Image containing Gray curves Only
    /// </summary>
    private Bitmap grayImage=null;
    public Bitmap GrayBmp{
      get                  {return grayImage;}
    }
    /// <summary>
    /// image that contains gray curves and user drawings
    /// </summary>
    private Bitmap userImage=null;
    public Bitmap ResultBmp{
      get                                {return userImage;}
    }
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="data">original image to deal with</param>
    public CurveEditor(FImage data){
      // Kept apart from the working images so DiscardAllChanges can rebuild from it.
      origImage=new FImage(data.FastImage);
      init(data);
    }
    /// <summary>
    /// after all operations like joining, CutCurve, etc.
    /// set grayscale image as original and resets everything
    /// and finds curves
    /// </summary>
    public void crop(){
      // The region is bounded by the last mouse-down point and the last move/up point. init clears
      // those coordinates afterwards.
      init(new FImage(GrayBmp,XStart,YStart,XEnd,YEnd));
    }

    /// <summary>
    /// Searches the gray image around a point for the nearest white pixel
    /// </summary>
    /// <param name="x">coordinate to search around</param>
    /// <param name="y">coordinate to search around</param>
    /// <returns>found point or (-1,-1)</returns>
    public Point getClosest(int x,int y){
      // Only two diagonal quadrants are probed: down-right at (x+dx, y+dy), then up-left at (x-dx,
      // y-dy). dx=dy=0 tests the point itself first, so a white point comes back unchanged.
      // GetPixel throws for coordinates outside the bitmap, so the point must lie at least 5
      // pixels inside every edge.
      bool found=false;
      int range=5;
      // The break leaves only the inner loop; the !found test is what ends the outer one.
      for(int dy=0;dy<=range && !found;dy++){
        for(int dx=0;dx<=range;dx++){
          if(grayImage.GetPixel(x+dx,y+dy).R>IHelper.WHITE_THRESH){
            x+=dx;y+=dy;
            found=true;
            break;
          }
          if(grayImage.GetPixel(x-dx,y-dy).R>IHelper.WHITE_THRESH){
            x-=dx;y-=dy;
            found=true;
            break;
          }
        }
      }
      return found?new Point(x,y):new Point(-1,-1);
    }

    /// <summary>
    /// Initializer. the base method of the class.
    /// Do 2 important things : find and build curves
    /// that exist, built grayscale, resets curveEditor tools
    /// </summary>
    /// <param name="data"></param>
    public void init(FImage data){
      width=data.Width;
      height=data.Height;
      int y=getScanHeight(data);
      if(curves.Count!=0)   curves.Clear();
      if(y>=0)
        for(int x=2;x<data.Width-2;x++){
          // Each run of white pixels on the scan row starts one curve. The run is skipped as a
          // whole even when the curve fails to build.
          if(data.isWhite(x,y)){
            Curve cur=new Curve(data,x,y,0);
            if(cur.isBuilt)            curves.Add(cur);
            int newx=x+1;
            while(newx <data.Width-2 && data.isWhite(newx,y))   {
              newx++;
            }
            // Backs up one pixel because the for loop's x++ follows. Example: a run covering
            // 10..14 ends with newx=15 and x=14, so scanning resumes at 15.
            x=newx-1;
          }
        }
      rebuildImages();
      //initializa right panel
      x0=0;y0=0;xE=0;yE=0;
      CurveSelected=false;
      SelectedIndex=-1;
    }
    /// <summary>
    /// This should be the razmernaja linija
    /// </summary>
    /// <param name="image"></param>
    /// <returns></returns>
    public int getScanHeight(FImage image){
      int maxy=0;int resy=2;
      // Rows and columns within 2 pixels of the border are never counted.
      for(int y=2;y<image.Height-2;y++){
        int n=0;
        for(int x=2; x<image.Width-2;x++){
          if(image.isWhite(x,y)){
            n++;
            int newx=x+1;
            while(image.isWhite(newx,y) &&newx<image.Width-2)                newx++;
            x=newx-1;
          }
        }
        // Strict > keeps the first row among rows tied for the most white runs.
        if (n>maxy){
          resy=y;maxy=n;
        }
      }
      // -1 means no interior row has any white pixel; init then finds no curves but still builds
      // an all-black gray image.
      return (maxy>0)?resy:-1;
    }

    /// <summary>
    /// shows userImage
    /// </summary>
    /// <returns></returns>
    public bool showRealImage(){
      ProgressForm prForm=new ProgressForm();
      prForm.Title="Preparing bitmap mode";
      prForm.reset(2);
      prForm.Open();
      // Only the bitmaps are replaced. The curve list and selection still describe the previous
      // gray image.
      userImage =origImage.Bmp;
      prForm.performStep();
      grayImage=new System.Drawing.Bitmap(userImage);
      prForm.performStep();
      prForm.Close();
      return true;
    }


    /// <summary>
    /// just replace the original image
    /// </summary>
    /// <returns></returns>
    public bool DiscardAllChanges(){
      init(origImage);
      return true;
    }
    /// <summary>
    /// Builds a new image where only curves are present.
    /// </summary>
    /// <returns></returns>
    Bitmap BuildGrayImage(){
      Bitmap grayImg=new Bitmap(width,height);
      Graphics gr=Graphics.FromImage(grayImg);
      gr.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      gr.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
      Pen pen=new Pen(Color.Black);
      SolidBrush brush=new SolidBrush(Color.Black);
      // The outline plus the fill of width-1 by height-1 together paint every pixel black. A new
      // Bitmap is otherwise transparent.
      gr.DrawRectangle(pen,0,0,width-1,height-1);
      gr.FillRectangle(brush,0,0,width-1,height-1);
      gr.Dispose();pen.Dispose();brush.Dispose();
      ProgressForm progForm=new ProgressForm();
      progForm.Title="Vectorize curves";
      progForm.reset(curves.Count);
      progForm.Open();
      for(int i=0;i<curves.Count;i++){
        // Draw returns the bitmap to use next, so its result must replace grayImg, and the one
        // it was drawn from is released.
        Bitmap drawn=((Curve)curves[i]).Draw(grayImg,Color.White,false);
        grayImg.Dispose();
        grayImg=drawn;
        progForm.performStep();
      }
      progForm.Close();
      return grayImg;
    }

    /// <summary>
    /// Draws the curves into a new gray image and its user copy. The previous pair is released,
    /// as the caller shows the new one in its place.
    /// </summary>
    void rebuildImages(){
      if(grayImage!=null){grayImage.Dispose();userImage.Dispose();}
      grayImage=BuildGrayImage();
      userImage=new Bitmap(grayImage);
    }

    /// <summary>
    /// Getter of curveIndex by point.
    /// If point is out of curve returns -1
    /// </summary>
    /// <param name="x">Position to scan for curve</param>
    /// <param name="y">Position to scan for curve</param>
    /// <returns>index of curve to which point belongs</returns>
    public int getCurveIndex(int x,int y){
      for(int i=0;i<curves.Count;i++){
        if(((Curve)curves[i]).belongs(x,y)){
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// draws a connector line betw/n selected curve
    /// and a point
    /// </summary>
    /// <param name="curveIdx">which curve shall be linked</param>
    /// <param name="dx">coordinate on canvas to link with curve</param>
    /// <param name="dy">coordinate on canvas to link with curve</param>
    /// <returns>success</returns>
    public bool PreDrawConnector(int curveIdx,int dx,int dy){
      // Only negative indexes are rejected. An index at or past Count makes the ArrayList indexer
      // throw.
      if(curveIdx<0)            return false;
      userImage=((Curve)curves[curveIdx]).PreDrawConnectorBottom(grayImage,dx,dy);
      return true;
    }

    /// <summary>
    /// Creates a connector as background
    /// to draw end override curve on(perform real and final operation over)
    /// </summary>
    /// <param name="x0">coordinate of start point</param>
    /// <param name="y0">coordinate of start point</param>
    /// <param name="xE">coordinate of end pont</param>
    /// <param name="yE">coordinate of end pont</param>
    /// <returns></returns>
    public bool PreDrawConnector(int x0,int y0,int xE,int yE){
      // The red preview goes on a fresh copy, and the previous one is released, as the caller
      // shows the new one in its place. grayImage, which later detection reads, is left untouched.
      graycache2userImage();
      Graphics gr=Graphics.FromImage(userImage);
      Pen red=new Pen(Color.Red);
      //user image is not important  and permanent
      //important mutable image is graph ony!!!
      gr.DrawLine(red,x0,y0,xE,yE);
      gr.DrawEllipse(red,x0-3,y0-3,6,6);
      gr.DrawEllipse(red,xE-3,yE-3,6,6);
      gr.Dispose();red.Dispose();
      return true;
    }

    /// <summary>
    /// Draws connector over grayscale data
    /// </summary>
    /// <param name="x0">coordinate of start point</param>
    /// <param name="y0">coordinate of start point</param>
    /// <param name="xE">coordinate of end pont</param>
    /// <param name="yE">coordinate of end pont</param>
    /// <returns></returns>
    public bool DrawConnector(int x0,int y0,int xE,int yE){
      Graphics gr=Graphics.FromImage(grayImage);
      Pen white=new Pen(Color.FromArgb(255,255,255));
      // Pure white keeps the connector above WHITE_THRESH, so it counts as curve pixels when the
      // gray image is scanned again.
      gr.DrawLine(white,x0,y0,xE,yE);
      gr.Dispose();white.Dispose();
      graycache2userImage();
      return true;
    }

    /// <summary>
    /// utility function : fill original image data
    /// (for making it active)
    /// </summary>
    public void graycache2Original(){
      origImage.modifyMax(grayImage);
    }

    /// <summary>
    /// utility function : make a cache(userImage) of grayscale data
    /// so that grayImage would be intact
    /// </summary>
    public void  graycache2userImage(){
      userImage.Dispose();
      userImage=new Bitmap(grayImage);
    }

    /// <summary>
    /// same as PreDrawCurve(int index, int dx, int dy) but determines index on its own
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="dx"></param>
    /// <param name="dy"></param>
    /// <returns></returns>
    public bool PreDrawCurve(int x,int y,int dx,int dy){
      int n=getCurveIndex(x,y);
      return PreDrawCurve(n,dx,dy);
    }

    /// <summary>
    /// draws image of userImage all intervening user gesture
    /// </summary>
    /// <param name="index">what curve to move</param>
    /// <param name="dx">moveX</param>
    /// <param name="dy">moveY</param>
    /// <returns>is creation of result image succesfull</returns>
    public bool PreDrawCurve(int index,int dx,int dy){
      if(index>=0){
        userImage.Dispose();
        userImage=((Curve)curves[index]).PreDraw(grayImage,dx,dy);
        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// Draws rectangle over pictue where user marked split-out subpicture
    /// </summary>
    /// <returns></returns>
    public bool DrawRectangle(){
      Bitmap res=new Bitmap(grayImage);
      Graphics gr=Graphics.FromImage(res);
      Pen orange=new Pen(Color.Orange);
      gr.DrawRectangle(orange,x0,y0,xE-x0,yE-y0);
      gr.Dispose();orange.Dispose();
      // The previous rectangle is released, as the caller shows the new one in its place.
      userImage.Dispose();
      userImage=res;
      return true;
    }

    /// <summary>
    /// denial for curve which is Selected
    /// </summary>
    /// <returns></returns>
    public bool CutCurve(){
      //don't select smth bad,please
      if(!CurveSelected)            return false;
      //just delete it from list
      curves.RemoveAt(SelectedIndex);
      // now rebuilt image
      rebuildImages();
      // RemoveAt shifts every later curve down one index, so the stored selection can no longer be
      // used and is cleared.
      //after all initializa
      SelectedIndex=-1;
      CurveSelected=false;
      return true;
    }

    /// <summary>
    /// wraper of DrawCurve
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="sourceGray"></param>
    /// <param name="destinationUser"></param>
    /// <param name="c"></param>
    /// <param name="markOut"></param>
    /// <returns></returns>
    public bool DrawCurve(int x,int y,bool sourceGray,bool destinationUser,Color c,bool markOut){
      int n=getCurveIndex(x,y);
      return DrawCurve(n,sourceGray,destinationUser,c,markOut);
    }

    /// <summary>
    ///  Draws a curve on grayImage(from grayImage) or on imageuser(from image)
    /// </summary>
    /// <param name="index">Index of curve to draw</param>
    /// <param name="sourceGray"> source:  grayImage(true) or userImage(false)</param>
    /// <param name="destinationUser">destination: userIamage(true) or grayImage(false)</param>
    /// <param name="c">color to use drawing</param>
    /// <param name="markOut">should we use specific behaviour for selected curve</param>
    /// <returns>if wasn't drawn return false</returns>
    public bool DrawCurve(int index, bool sourceGray,bool destinationUser,Color c,bool markOut){
      if(index>=0){
        if(destinationUser)
          userImage=((Curve)curves[index]).Draw((sourceGray)?grayImage:userImage,c,markOut);
        else
          grayImage=((Curve)curves[index]).Draw((sourceGray)?grayImage:userImage,c,markOut);
        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// Wraper of Move(int,int,int,bool). Determine index by point then wrap
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="dx"></param>
    /// <param name="dy"></param>
    /// <param name="markOut"></param>
    /// <returns></returns>
    public bool Move(int x,int y, int dx,int dy,bool markOut){
      int idx=getCurveIndex(x,y);
      return Move(idx,dx,dy,markOut);
    }

    /// <summary>
    /// Move the curve
    /// </summary>
    /// <param name="index">index of curve to move</param>
    /// <param name="dx">shift along X</param>
    /// <param name="dy">shift along Y</param>
    /// <param name="markOut">draw the curve as selected</param>
    /// <returns></returns>
    public bool Move(int index, int dx,int dy,bool markOut){
      if(index<0)            return false;
      if(dx!=0 || dy!=0){
        // Erasing in black must happen before Curve.Move, while the curve still has its old
        // position. With dx=dy=0 grayImage is not modified.
        DrawCurve(index,true,false,Color.Black,false);
        // for it not to be any mirageonmap
        ((Curve)curves[index]).Move(dx,dy);
        //move the curve
        DrawCurve(index,true,false,Color.White,false);
      }
      //regardless it moves curve itselt
      DrawCurve(index,true,true,(markOut)?Color.FromArgb(0,255,0):Color.White,markOut);
      return true;
    }

    /// <summary>
    /// Select a curve to operate over
    /// </summary>
    /// <param name="index">index of curve to select</param>
    /// <param name="select">if true operate over usercurrent inderx var</param>
    /// <returns></returns>
    public bool markOutCurve(int index,bool select){
      if(index<0)      return false;
      if(select){
        // With select false the curve is only highlighted on userImage and the stored selection
        // stays as it was.
        SelectedIndex=index;
        CurveSelected=true;
      }
      DrawCurve(index,true,true,Color.FromArgb(0,255,0),true);
      return true;
    }

    /// <summary>
    /// Unites 2 curves
    /// </summary>
    /// <param name="curveX">x coordinate of position to join by</param>
    /// <param name="curveY">y coordinate of position to join by</param>
    /// <returns>If the curve was not selected returns false. Other wise returns true</returns>
    public bool joinCurves(int curveX,int curveY){
      if(!CurveSelected)            return false;
      // The connector is drawn into the gray image and all curves are detected again from it. This
      // resets indexes, the selection and the rectangle.
      Bitmap joinedBmp=((Curve)curves[SelectedIndex]).DrawConnectorBottom(grayImage,curveX,curveY);
      init(new FImage(joinedBmp));
      return true;
    }

    public void Restore(){
      for(int i=0;i<curves.Count;i++)        ((Curve)curves[i]).restore();
      rebuildImages();
    }

    public void setReferenceCurve(int idx, Point refPoint){
      // Rejects idx >= Count as well as negatives.
      if(idx<0 || idx+1 >curves.Count)        return;
      // Every curve receives the same reference point, but only the curve at idx is flagged as the
      // reference.
      for(int i=0;i<curves.Count; i++){
        ((Curve)curves[i]).Reference=(i==idx)?true:false;
        ((Curve)curves[i]).RefPoint=refPoint;
      }
    }

    public int getReferenceCurveIndex(){
      for(int i=0;i<curves.Count;i++)        if(((Curve)curves[i]).Reference)            return i;
      return -1;
    }

    /// <summary>
    /// returns the highest deviation
    /// for the starting reference point
    /// </summary>
    /// <returns></returns>
    public int max_deviation(){
      // Starting at 0, an empty list or only non-positive deviations yields 0.
      int maxy=0;
      int count=curves.Count;
      for(int i=0;i<count;i++)        if(((Curve)curves[i]).Deviation>maxy)            maxy=((Curve)curves[i]).Deviation;
      return maxy;
    }
    /// <summary>
    /// Instantiate internal visualization class
    /// then build a matrix and propagate it to Visual class
    /// </summary>
    /// <param name="proj"></param>
    public void generateVisualization(ProjectInfo proj){
      VisualEngine visEngine=new VisualEngine(proj);
      // getReferenceCurveIndex gives -1 when no curve is flagged. A false result is reported to
      // the user as a missing reference point.
      if(!visEngine.generateMatrix(curves,getReferenceCurveIndex(), width, height)){
        MessageBox.Show("Choose a reference point first, please");
        return;
      }
      Visualization visualization=new Visualization();
      visualization.init(visEngine);
      visualization.ShowDialog();
    }

    ////MOUSE EVENTS

    public int translateX(int x,int screenWidth){
      // Maps view coordinates to image pixels. The product is taken in double so x*width cannot
      // overflow int; the cast truncates. Example: x=300, width=1200, screenWidth=600 gives 600.
      return (int)((double)x*width/screenWidth);
    }
    public int translateY(int y,int screenHeight){
      return (int)((double)y*height/screenHeight);
    }

    public bool mouseDown(int x,int y,int screenWidth,int screenHeight){
      // Stored before the tool callback so the tool reads the new start through XStart/YStart.
      x0=translateX(x,screenWidth);
      y0=translateY(y,screenHeight);
      return (editTool!=null)? editTool.mouseDown():false;
    }

    public bool mouseMove(int x,int y,int screenWidth,int screenHeight){
      xE=translateX(x,screenWidth);
      yE=translateY(y,screenHeight);
      return (editTool!=null)? editTool.mouseMove():false;
    }

    public bool mouseUp(int x,int y,int screenWidth,int screenHeight){
      xE=translateX(x,screenWidth);
      yE=translateY(y,screenHeight);
      return (editTool!=null)? editTool.mouseUp():false;
    }
    public int Count{
      get     {return curves.Count;}
    }
  }
}
