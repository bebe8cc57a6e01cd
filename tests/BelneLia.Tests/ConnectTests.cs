using System;
using System.IO;
using System.Linq;
using Stubs;
using Xunit;

namespace BelneLia.Tests
{
    /// <summary>The real add-in, loaded by its ProgId into the stand-in host.</summary>
    public class ConnectTests
    {
        private static Application Load(string hostName, bool atStartup = true)
        {
            var host = new Application(hostName);
            host.LoadAddIn("BelneLia.Connect", atStartup);
            return host;
        }

        private static Controls Bar(Application host) => host.CommandBars["Standard"].Controls;

        /// <summary>Clicks the button with the dialog's answer on standard input; returns what the dialog printed.</summary>
        private static string Click(Button button, string answer)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetIn(new StringReader(answer));
            Console.SetOut(output);
            try
            {
                button.Execute();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LoadPutsOneButtonThatOpensTheDialog(bool atStartup)
        {
            Application host = Load("Microsoft Excel", atStartup);

            Button button = Bar(host).Single();
            Assert.Equal("Insert TorveTix Model", button.Caption);
            Assert.Equal(2, button.Style);
            Assert.Equal("Insert TorveTix Model: TorveTix Files(.cax) (*.cax), All Files (*.*) [Open]", Click(button, "").Trim());
        }

        [Fact]
        public void InsertIntoExcelEmbedsTheControlOnTheActiveSheet()
        {
            Application host = Load("Microsoft Excel");

            Click(Bar(host).Single(), "/models/gear.cax");

            Shape shape = host.ActiveWorkbook.ActiveSheet.OLEObjects.Single();
            Assert.Equal("TORVETIX.TorveTixCtrl.1", shape.ClassName);
            Assert.Equal(new double[] { 72, 42, 400, 318 }, new[] { shape.Left, shape.Top, shape.Width, shape.Height });
            Assert.Equal(0, shape.Link);
            Assert.Equal("/models/gear.cax", ((TorveTix.TorveTixCtrl)shape.Object).FilePath);
            Assert.True(host.ActiveWorkbook.FormsDesign);
        }

        [Fact]
        public void InsertIntoPowerPointEmbedsTheControlOnTheSlide()
        {
            Application host = Load("Microsoft PowerPoint");

            Click(Bar(host).Single(), "/models/gear.cax");

            Shape shape = host.Inserted.Single();
            Assert.Same(shape, host.ActiveWindow.Selection.SlideRange.Shapes.Single());
            Assert.Equal("TORVETIX.TorveTixCtrl.1", shape.ClassName);
            Assert.Equal(new double[] { 42, 30, 630, 485 }, new[] { shape.Left, shape.Top, shape.Width, shape.Height });
            Assert.Equal(0, shape.Link);
            Assert.Equal("/models/gear.cax", ((TorveTix.TorveTixCtrl)shape.Object).FilePath);
            Assert.False(host.ActiveWorkbook.FormsDesign);
        }

        [Fact]
        public void InsertIntoWordPutsTheControlInlineAtTheSelection()
        {
            Application host = Load("Microsoft Word");

            Click(Bar(host).Single(), "/models/gear.cax");

            Shape shape = host.Inserted.Single();
            Assert.Same(shape, host.ActiveWindow.Selection.InlineShapes.Single());
            Assert.Equal("TORVETIX.TorveTixCtrl.1", shape.ClassName);
            Assert.Equal("/models/gear.cax", ((TorveTix.TorveTixCtrl)shape.Object).FilePath);
        }

        [Theory]
        [InlineData("Microsoft Excel", "")]
        [InlineData("Microsoft Outlook", "/models/gear.cax")]
        public void CancelOrAnotherHostInsertsNothing(string hostName, string answer)
        {
            Application host = Load(hostName);

            Click(Bar(host).Single(), answer);

            Assert.Empty(host.Inserted);
            Assert.False(host.ActiveWorkbook.FormsDesign);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UnloadDeletesTheButtonAndLetsGoOfItsClick(bool atHostShutdown)
        {
            Application host = Load("Microsoft Excel");
            Button button = Bar(host).Single();

            if (atHostShutdown)
            {
                host.Quit();
            }
            else
            {
                host.RemoveAddIn();
            }

            Assert.Empty(Bar(host));
            Assert.Equal("", Click(button, "/models/gear.cax"));
            Assert.Empty(host.Inserted);
        }
    }
}
