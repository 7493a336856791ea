/*
 * Holds geometry settings with built-in defaults, and ToString lists them along with the derived
 * coefficient. Focus is read-only. The setters for A, MPP and both multipliers accept only
 * positive values, while Lambda and LScreen take any value.
 */
namespace R{
    // used for geometry settings of a system  
    public class ProjectInfo{
	    public override string ToString(){
		    return "F: "+focus+"\nLscreen: "+lscreen+"\nA: "+a+"\nPixel: "+MPP
			    +"\nLambda: "+lambda+"\nXMult: "+xMultiplier+"\nYMult: "+yMultiplier+"\nimage_to_sample_coeff: "+image2sample_coeff();
	    }
	    private double focus=50e-3; 
	    public double Focus
	    {
		    get{return focus;}
	    }

	    private double lambda=630e-9;
	    public double Lambda
	    {set{lambda=value;}get{return lambda;}}

	    private double lscreen=99e-3;
	    public double LScreen{
		    get{return lscreen;}
		    set{lscreen=value;}
	    }

	    private double a=221.48e-6;
	    public double A{
		    get{return a;}
		    // A value of zero or below is ignored and the previous value is kept.
		    set{if(value>0)a=value;}
	    }

	    private double metersPerPixel=5.2e-6;
	    public double MPP{
		    get{return metersPerPixel;} 
		    set{if(value>0)metersPerPixel=value;}
	    }

	    private double xMultiplier=1;
	    public double XMultiplier{
		    get{return xMultiplier;}
		    set{if(value>0)xMultiplier=value;}
	    }
	    private double yMultiplier=1;
	    public double YMultiplier{
		    get{return yMultiplier;}
		    set{if(value>0)yMultiplier=value;}
	    }

	    public ProjectInfo (){
	    }

	    /// <summary>
	    /// Returns focus divided by lscreen, which is 50e-3/99e-3 ≈ 0.505 with the defaults.
	    /// Returns 1 when lscreen is not positive, since the LScreen setter does not reject such
	    /// values.
	    /// </summary>
	    public double image2sample_coeff(){
		    if(lscreen>0) return focus/lscreen;
		    return 1;
	    }
    }
}
