/*
 * Checks that MainForm remembers the phantom model across starts, and that a model pick then draws
 * IS, AP, LR and GA traces with more than one point each.
 */
using MotionControl.Classes.DynamicPhantom;
using Xunit;
using ZedGraph;

namespace MotionControl.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheDefaultMotionAndComesBackOnTheModelChosenBefore()
        {
            MainForm form = FormDriver.Start("phantomDynamicPelvisToolStripMenuItem_Click");
            form.Close();

            // Shown without any model click, so only the saved choice can open this form on
            // Pelvis.
            form = new MainForm();
            form.Show();
            try
            {
                Assert.Equal(DynamicPhantomModel.Pelvis, form.DynamicPhantomModel);
                FormDriver.Click(form, "phantomDynamicThoraxToolStripMenuItem_Click");

                CurveList curves = form.zedGraphControl.GraphPane.CurveList;
                foreach (string axis in new[] { "is", "ap", "lr", "ga" })
                {
                    Assert.True(curves[axis].Points.Count > 1, axis);
                }
            }
            finally
            {
                form.Close();
            }
        }
    }
}
