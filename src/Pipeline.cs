/*
 * Runs an image through a configurable sequence of processing steps. funcNames and funcPtrs are
 * parallel lists, so a name and its delegate share an index. funcScenario lists those indices in
 * run order, and perform feeds each step's output into the next. The default order is grayscale,
 * contrast, median, Gauss, three averaging passes, contrast again, then skeleton; Invert and
 * Rotate are registered but unused by default.
 */
using System;
using System.Collections;


namespace R
{
	public class Pipeline
	{
		delegate FImage ProcessingFunc(FImage image);

		ArrayList funcNames = null;
		ArrayList funcPtrs = null;
		ArrayList funcScenario = null;
		IAverager averager = new IAverager();

		public Pipeline()
		{
			funcNames = new ArrayList();
			funcPtrs = new ArrayList();
			funcScenario = new ArrayList();

			funcNames.Add("Grayscale");
			funcNames.Add("Contrast");
			funcNames.Add("Median filter");
			funcNames.Add("Gauss filter");
			funcNames.Add("Average");
			funcNames.Add("Skeleton");
			funcNames.Add("Invert");
			funcNames.Add("Rotate");

			funcPtrs.Add(new ProcessingFunc(IHelper.grayscale));
			funcPtrs.Add(new ProcessingFunc(IHelper.linearContrast));
			funcPtrs.Add(new ProcessingFunc(IHelper.medianFilter));
			funcPtrs.Add(new ProcessingFunc(IHelper.gaussFilter));
			// The delegate binds this one averager instance, so every averaging pass goes through
			// it.
			funcPtrs.Add(new ProcessingFunc(averager.average));
			funcPtrs.Add(new ProcessingFunc(ISkeleton.skelScenario));
			funcPtrs.Add(new ProcessingFunc(IHelper.invert));
			funcPtrs.Add(new ProcessingFunc(IHelper.rotateClockwise));

			funcScenario.Add(0);
			funcScenario.Add(1);
			funcScenario.Add(2);
			funcScenario.Add(3);
			funcScenario.Add(4);
			funcScenario.Add(4);
			funcScenario.Add(4);
			funcScenario.Add(1);
			funcScenario.Add(5);
		}

		public FImage perform(FImage image)
		{
			for(int i = 0; i < funcScenario.Count; i++)
				image = ((ProcessingFunc)funcPtrs[(int)funcScenario[i]])(image);
			return image;
		}

		public int name2index(string name)
		{
			// Gives -1 for an unknown name.
			return funcNames.IndexOf(name);
		}

		public ArrayList Names
		{
			get { return funcNames; }
		}

		public ArrayList Scenario
		{
			get { return funcScenario; }
			set
			{
				// A null value is ignored and the current scenario is kept.
				if(value != null)
					funcScenario = value;
			}
		}
	}
}
