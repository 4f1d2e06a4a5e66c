/*
 * Tests the environment's banner, version, build info and result-code descriptions, and its log
 * stream handling. Each test calls init before using an Env, and Capture collects log text for the
 * assertions. Linking a file to the log stream is checked with and without appending. Licence
 * settings are checked to be accepted even though checkouts are refused.
 */
using System.IO;
using System.Text;
using Xunit;

namespace evnerel.Tests
{
    /// <summary>
    /// A stream that keeps the text it is given.
    /// </summary>
    class Capture : Stream
    {
        /// <summary>
        /// Grows with every message the stream receives and is never cleared, so it holds all
        /// output since creation.
        /// </summary>
        public StringBuilder Text = new StringBuilder();

        /// <summary>
        /// Receives the text the env routes to this stream once set_Stream attaches it.
        /// </summary>
        public override void streamCB(string msg)
        {
            Text.Append(msg);
        }
    }

    public class EnvTests
    {
        [Fact]
        public void EnvIntroVersionBuildInfoAndCodeText()
        {
            var log = new Capture();
            using (var env = new Env())
            {
                env.init();
                env.set_Stream(streamtype.log, log);
                // The log now goes to Capture, so non-empty Text shows the banner arrived through
                // streamCB.
                env.echointro(1);
                Assert.NotEqual("", log.Text.ToString());

                Env.getversion(out int major, out int minor, out int build, out int revision);
                Assert.True(major >= 0 && minor >= 0 && build >= 0 && revision >= 0);
                // Prefilled with "old" so the DoesNotContain check below shows getbuildinfo
                // replaces the builder's content instead of appending.
                var state = new StringBuilder("old");
                var date = new StringBuilder();
                var tool = new StringBuilder();
                Env.getbuildinfo(state, date, tool);
                Assert.DoesNotContain("old", state.ToString());
                Assert.NotEqual("", state.ToString() + date + tool);
            }

            // Both builders are reused across the calls below; the exact match for the second code
            // shows each call overwrites them.
            var sym = new StringBuilder();
            var str = new StringBuilder();
            Env.getcodedesc(rescode.err_license_feature, sym, str);
            Assert.Equal("MSK_RES_ERR_LICENSE_FEATURE", sym.ToString());
            Assert.Contains("license feature", str.ToString());
            Env.getcodedesc(rescode.trm_max_iterations, sym, str);
            Assert.Equal("MSK_RES_TRM_MAX_ITERATIONS", sym.ToString());
            // A number that is no response code.
            var e = Assert.Throws<Error>(() => Env.getcodedesc((rescode)123456, sym, str));
            Assert.Equal(rescode.err_in_argument, e.Code);
        }

        [Fact]
        public void LinkFileToEnvStream()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "before\n");
            using (var env = new Env())
            {
                env.init();
                // append 0 starts the file afresh; echointro writes to the log stream.
                env.linkfiletostream(streamtype.log, path, 0);
                env.echointro(0);
                env.linkfiletostream(streamtype.log, path, 1);
                env.echointro(0);
                // A null path detaches the file, so the third intro goes nowhere and the file ends
                // with two equal lines: one after the truncating link, one appended.
                env.linkfiletostream(streamtype.log, null, 0);
                env.echointro(0);
            }
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.Equal(2, lines.Length);
            Assert.Equal(lines[0], lines[1]);
            Assert.NotEqual("before", lines[0]);
        }

        [Fact]
        public void LicenceSettingsAreKeptAndCheckoutRefuses()
        {
            using (var env = new Env())
            {
                env.init();
                env.putlicensepath("/nowhere/licence.lic");
                env.putlicensecode(new int[Val.license_buffer_length]);
                env.putlicensewait(1);
                env.putlicensedebug(1);
                env.putdllpath("/nowhere");
                env.putkeepdlls(1);
                // A code array one shorter than license_buffer_length is rejected by length, while
                // the exact length above is accepted.
                Assert.Throws<ArrayLengthException>(() => env.putlicensecode(new int[Val.license_buffer_length - 1]));

                foreach (feature f in new[] { feature.pts, feature.pton })
                {
                    var e = Assert.Throws<Error>(() => env.checkoutlicense(f));
                    Assert.InRange((int)e.Code, (int)rescode.err_license, (int)rescode.err_license_no_server_line);
                }
                // Giving back what was never checked out is fine.
                env.checkinlicense(feature.ptom);
                // A refused checkout leaves the env usable from another thread.
                var other = new System.Threading.Thread(() => env.echointro(0)) { IsBackground = true };
                other.Start();
                // Join waits at most 10000 ms, so a blocked env fails the test instead of hanging
                // it.
                Assert.True(other.Join(10000));
            }
            Env.licensecleanup();
        }
    }
}
