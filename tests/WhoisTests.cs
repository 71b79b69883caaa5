/*
 * Drives the lookup windows through MainForm's buttons and also calls the whois helpers directly,
 * checking which server's reply comes back for each input. Each window test opens MainForm, clicks
 * the named button, types into the new window, clicks buttonLookup and reads textBoxResult.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The windows share one display connection, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadaDex
{
	// Runs through stubs/with-whois, which serves stubs/whois-records.txt under the real host names.
	public class WhoisTests
	{
		static string LookUpInNewWindow<T>(string openButton, string inputBox, string input) where T : Form
		{
			using (var mainForm = new MainForm()) {
				mainForm.Show();
				((Button)mainForm.Controls[openButton]).PerformClick();
				// Last() is used so that any earlier window of type T still in OpenForms is not
				// the one read.
				using (var form = Application.OpenForms.OfType<T>().Last()) {
					form.Controls[inputBox].Text = input;
					((Button)form.Controls["buttonLookup"]).PerformClick();
					// The text is read before both using blocks dispose the child window and
					// MainForm.
					return form.Controls["textBoxResult"].Text;
				}
			}
		}

		[Fact]
		public void DomainWindowShowsTheRecordOfTheEndingsServerWithoutMarkup()
		{
			string reply = LookUpInNewWindow<DWhoisForm>("buttonDWhois", "textBoxDomain", "example.com.tr");
			Assert.StartsWith("% whois.nic.tr", reply);
			Assert.Contains("registrant: Example Org", reply);
			reply = LookUpInNewWindow<DWhoisForm>("buttonDWhois", "textBoxDomain", "example.com");
			Assert.StartsWith("% whois.verisign-grs.com", reply);
			Assert.Contains("domain:     example.com", reply);
		}

		[Fact]
		public void IpWindowShowsTheRipeRangeHoldingTheTrimmedAddress()
		{
			// The spaces around the address check that the input is trimmed before the lookup.
			string reply = LookUpInNewWindow<IpWhoisForm>("buttonIWhois", "textBoxIp", " 193.0.6.139 ");
			Assert.StartsWith("% whois.ripe.net", reply);
			Assert.Contains("inetnum:    193.0.0.0 - 193.0.7.255", reply);
		}

		[Fact]
		public void GetWhoisSendsUnlistedEndingsToRipeAndGivesEmptyWhenTheServerIsUnreachable()
		{
			// "dev" is expected to have no server of its own, so the reply should come from
			// whois.ripe.net.
			string reply = DWhoisClass.GetWhois("example.dev");
			Assert.StartsWith("% whois.ripe.net", reply);
			Assert.Contains("domain:     example.dev", reply);
			// whois.domain-registry.nl, the server for "nl", has no records, so it does not resolve.
			Assert.Equal(string.Empty, DWhoisClass.GetWhois("example.nl"));
		}

		[Fact]
		public void HtmlTemizleRemovesTagsAlsoWhenBrokenAcrossLines()
		{
			const string html = "<b>bold</b> <a\r\nhref=\"x\">link</a>";
			Assert.Equal("bold link", DWhoisClass.HtmlTemizle(html));
			Assert.Equal("bold link", IWhoisClass.HtmlTemizle(html));
		}
	}
}
