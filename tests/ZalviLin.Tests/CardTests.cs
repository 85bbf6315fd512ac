namespace ZalviLin.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static Ui;

    public class CardTests
    {
        [Fact]
        public void NewCardWizardSizesAllFourFacesAndShowsTheFront()
        {
            Run(() =>
            {
                NewCard(120, 100, "radioButton3");
                Assert.True(Main.panel1.Visible);
                Assert.Same(Child1.child, Face);
                Assert.True(Main.toolStripButton67.Enabled);
                foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
                {
                    Assert.Equal(100, face.wd);
                    Assert.Equal(120, face.ht);
                }
            });
        }

        [Fact]
        public void EachFaceKeepsItsOwnElements()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                Click(Main, "toolStripButton66");
                Assert.Same(Child3.child3, Face);
                Main.toolshape("Ellipse");
                Main.toolshape("Star");
                Assert.Single(Elements(Child1.child));
                Assert.Equal(2, Elements(Child3.child3).Length);
                Click(Main, "toolStripButton64");
                Assert.Same(Child1.child, Face);
            });
        }

        [Fact]
        public void UndoTakesBackAnAddedElementAndRedoPutsItBack()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Triangle");
                Assert.Single(Elements(Face));
                // The first undo puts the recorded element back as it was added; the second removes it.
                Click(Main, "undo");
                Assert.Single(Elements(Face));
                Click(Main, "undo");
                Assert.Empty(Elements(Face));
                Click(Main, "Redo");
                Assert.Single(Elements(Face));
            });
        }

        [Fact]
        public void TheCanvasMenuChangesTheCardOutlineOfEveryFace()
        {
            Run(() =>
            {
                NewCard();
                ToolStripItem ellipse = Face.contextMenuStrip2.Items.OfType<ToolStripMenuItem>()
                    .SelectMany(i => i.DropDownItems.OfType<ToolStripItem>()).Single(i => i.Text == "Ellipse");
                ellipse.PerformClick();
                foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
                    Assert.Equal("Ellipse", face.gtshpe);
            });
        }
    }
}
