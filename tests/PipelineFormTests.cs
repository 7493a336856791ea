/*
 * Tests the scenario dialog through the main window and on its own. A saved edit must change what
 * Scenario > Perform does, while Remove with no selection and a close without Save must change
 * nothing.
 */
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace R.Tests
{
	public class PipelineFormTests
	{
		static void Press(Form dialog, string button)
		{
			((Button)Desk.Find(dialog, button)).PerformClick();
		}

		[Fact]
		public void EditedScenarioIsSavedAndPerformed()
		{
			Desk.NewWorkFolder();
			Form1 form = new Form1();
			Desk.Open(form, Desk.Save(Desk.Gray(8, 8, (x, y) => 10 * x + y), "fringes.bmp"));

			Desk.WhenShown("Scenario", delegate(Form dialog)
			{
				ListBox scenario = (ListBox)Desk.Find(dialog, "scenarioList");
				Assert.Equal(9, scenario.Items.Count);
				while (scenario.Items.Count > 0)
				{
					// Selecting and removing the first entry each time empties the default
					// nine-step list.
					scenario.SelectedIndex = 0;
					Press(dialog, "removeButton");
				}
				((ListBox)Desk.Find(dialog, "namesList")).SelectedItem = "Invert";
				Press(dialog, "addButton");
				Press(dialog, "saveButton");
			}, delegate { Desk.Click(form, "Scenario", "Edit"); });
			Desk.Click(form, "Scenario", "Perform");

			// Perform saves under the [ppl] tag; with only Invert left, each pixel 10x + y must
			// come back as 255 minus itself.
			byte[,] result = Desk.Load("[ppl]fringes.bmp");
			for (int x = 0; x < 8; x++)
				for (int y = 0; y < 8; y++)
					Assert.Equal(255 - (10 * x + y), result[x, y]);
		}

		[Fact]
		public void RemoveWithoutSelectionAndCloseWithoutSaveKeepScenario()
		{
			Pipeline pipeline = new Pipeline();
			// A copy, compared with pipeline.Scenario after the close.
			ArrayList before = new ArrayList(pipeline.Scenario);
			PipelineForm dialog = new PipelineForm();
			dialog.setPipeline(pipeline);
			dialog.Show();
			ListBox scenario = (ListBox)Desk.Find(dialog, "scenarioList");

			Press(dialog, "removeButton");
			Assert.Equal(9, scenario.Items.Count);

			scenario.SelectedIndex = 0;
			Press(dialog, "removeButton");
			Assert.Equal(8, scenario.Items.Count);
			dialog.Close();

			Assert.False(dialog.Saved);
			Assert.Equal(before, pipeline.Scenario);
		}
	}
}
