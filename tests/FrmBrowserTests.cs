/*
 * Each test sets text boxes, radio buttons and buttons found by name, clicks through them, then
 * checks the address box and the page text. The page text is the tag-stripped text that the engine
 * stub shows for the last page it loaded.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace BeginnerBrowser.Tests
{
	// Drives FrmBrowser as Main starts it, through the engine and Google Books stand-ins that stubs/run sets up.
	public class FrmBrowserTests
	{
		private const string Books = "http://books.google.co.jp/books?q=夏目 漱石&as_pt=BOOKS";

		private static FrmBrowser Open()
		{
			FrmBrowser form = new FrmBrowser();
			form.Show();
			return form;
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// The search goes through child controls at every depth. If no control has the name,
			// indexing [0] throws; if the control is of another type, the cast throws.
			return (T)form.Controls.Find(name, true)[0];
		}

		private static void Search(Form form, string text)
		{
			Find<TextBox>(form, "txtText").Text = text;
			Find<Button>(form, "BtnSearch").PerformClick();
		}

		private static string Page(Form form)
		{
			// Reads the first child of the WebBrowser control, which is the text box that the
			// engine stub's Load adds to the control whose handle it is given.
			return Find<WebBrowser>(form, "webBrowser").Controls[0].Text;
		}

		[Fact]
		public void SearchBooksShowsTheAuthorsBooksOnly()
		{
			using (FrmBrowser form = Open())
			{
				Search(form, "夏目 漱石");
				Assert.Equal(Books, Find<TextBox>(form, "TxtUrl").Text);
				Assert.Contains("吾輩は猫である / 夏目 漱石", Page(form));
				Assert.Contains("こころ / 夏目 漱石", Page(form));
				Assert.DoesNotContain("夏目漱石の世界", Page(form));
			}
		}

		[Fact]
		public void SearchMagazinesShowsMagazinesOnly()
		{
			using (FrmBrowser form = Open())
			{
				Find<RadioButton>(form, "rBtnMagazine").Checked = true;
				Search(form, "Programming");
				Assert.Equal("http://books.google.co.jp/books?q=Programming&as_pt=MAGAZINES", Find<TextBox>(form, "TxtUrl").Text);
				Assert.Contains("Programming Today", Page(form));
				Assert.DoesNotContain("Structured Programming", Page(form));
			}
		}

		[Fact]
		public void BackAndForwardShowThePagesAgain()
		{
			using (FrmBrowser form = Open())
			{
				Search(form, "夏目 漱石");
				Search(form, "宮沢");
				Find<Button>(form, "BtnBack").PerformClick();
				// Two searches leave two history entries. Back returns to the first search, and
				// Forward after it returns to the second.
				Assert.Equal(Books, Find<TextBox>(form, "TxtUrl").Text);
				Assert.Contains("吾輩は猫である", Page(form));
				Find<Button>(form, "BtnFoward").PerformClick();
				Assert.Equal("http://books.google.co.jp/books?q=宮沢&as_pt=BOOKS", Find<TextBox>(form, "TxtUrl").Text);
				Assert.Contains("銀河鉄道の夜", Page(form));
			}
		}

		[Fact]
		public void UpdateOpensTheTypedAddress()
		{
			using (FrmBrowser form = Open())
			{
				Find<TextBox>(form, "TxtUrl").Text = Books;
				Find<Button>(form, "BtnUpdate").PerformClick();
				Assert.Equal(Books, Find<TextBox>(form, "TxtUrl").Text);
				Assert.Contains("吾輩は猫である", Page(form));
			}
		}

		[Fact]
		public void ResizeFitsTheBrowserToTheWindow()
		{
			using (FrmBrowser form = Open())
			{
				form.ClientSize = new Size(800, 700);
				// The expected size is the client size less 20 in width and 150 in height: 800 -
				// 20 = 780 and 700 - 150 = 550.
				Assert.Equal(new Size(780, 550), Find<WebBrowser>(form, "webBrowser").Size);
			}
		}

		[Fact]
		public void BackBeforeAnyPageLeavesTheAddressEmpty()
		{
			using (FrmBrowser form = Open())
			{
				// With nothing loaded the engine stub's current index is -1, so CanGoBack is false
				// and its Back returns false without showing any page.
				Find<Button>(form, "BtnBack").PerformClick();
				Assert.Equal("", Find<TextBox>(form, "TxtUrl").Text);
			}
		}
	}
}
