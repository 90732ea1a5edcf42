using ReportTestingPlatform.Objects;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ReportTestingPlatform.Tests
{
    /// <summary>
    /// Runs Program.Main in a fresh working folder holding the shipped inputs. Main reads its files
    /// from the working folder, which is process wide, so these tests share one class and run one
    /// after the other.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Makes a fresh folder holding copies of the given shipped files.
        /// </summary>
        private static string NewFolder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            foreach (string file in files)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file));
            return folder;
        }

        /// <summary>
        /// Runs Main on an STA thread with folder as the working folder and returns what it printed.
        /// </summary>
        private static string RunMain(string folder)
        {
            string previousFolder = Directory.GetCurrentDirectory();
            TextWriter previousOut = Console.Out;
            StringWriter output = new StringWriter();
            Thread thread = new Thread(() => typeof(BalanceConvertie).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            try
            {
                Directory.SetCurrentDirectory(folder);
                Console.SetOut(output);
                thread.Start();
                // closes the designer window as soon as it opens
                while (!thread.Join(100))
                {
                    if (Application.OpenForms.Count > 0)
                    {
                        Form form = Application.OpenForms[0];
                        form.BeginInvoke(new Action(form.Close));
                    }
                }
            }
            finally
            {
                Console.SetOut(previousOut);
                Directory.SetCurrentDirectory(previousFolder);
            }
            return output.ToString();
        }

        [Fact]
        public void MainWritesThePdfOfTheTemplateFilledWithFilterAndList()
        {
            string folder = NewFolder("filter.xml", "list.xml", "modele.mrt");
            string output = RunMain(folder);

            string[] pdfs = Directory.GetFiles(folder, "*.pdf");
            Assert.True(pdfs.Length == 1, output);
            string pdf = pdfs[0];
            Process process = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            Assert.Contains("devise EUR", text);
            int first = text.IndexOf("401000");
            int second = text.IndexOf("411000");
            int third = text.IndexOf("512000");
            Assert.True(0 <= first && first < second && second < third, text);
        }

        [Fact]
        public void MainPrintsTheErrorAndWritesNoPdfWhenTheTemplateIsMissing()
        {
            string folder = NewFolder("filter.xml", "list.xml");

            Assert.Contains("modele.mrt", RunMain(folder));
            Assert.Empty(Directory.GetFiles(folder, "*.pdf"));
        }
    }
}
