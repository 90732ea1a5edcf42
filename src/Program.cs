using ReportTestingPlatform.Objects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ReportTestingPlatform
{
    /// <summary>
    /// Test bench entry point: reads filter.xml and list.xml, then runs modele.mrt through the
    /// designer, rendering and PDF export. The files are opened by relative path, so they must sit
    /// in the working folder.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //// Faîtes vos tests ici
            //// Faire un build, copier les fichiers XML et mrt dans le répertoire bin\Debug de votre projet
            // 1ère étape, désérialisation des objets
            // objet du filtre
            BalanceGeneraleConvertieFilter filter = null;
            // liste d'élément BalanceConvertie
            OrderableList<BalanceConvertie> list = null;
            // Every failure, including a null filter or list, is only written to the console, and
            // the rest of the steps are skipped.
            try
            {
                // objet du filtre
                XmlSerializer serializer = new XmlSerializer(typeof(BalanceGeneraleConvertieFilter));
                using (StreamReader reader = new StreamReader("filter.xml"))
                {
                    // The "as" cast yields null when the root element deserializes to another
                    // type, and the later GetType call then throws.
                    filter = serializer.Deserialize(reader) as BalanceGeneraleConvertieFilter;
                }

                // liste
                serializer = new XmlSerializer(typeof(OrderableList<BalanceConvertie>));
                using (StreamReader reader = new StreamReader("list.xml"))
                {
                    // The root must deserialize as OrderableList of BalanceConvertie;
                    // XmlSerializer fills it through the List Add method.
                    list = serializer.Deserialize(reader) as OrderableList<BalanceConvertie>;
                }

                // 2ème étape, mrt prend en entrée des objets
                // on charge le rapport
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();

                // The template must already exist in the working folder; a missing file ends the
                // run in the catch block.
                report.Load("modele.mrt");

                // pour commencer, défini le nom du rapport
                report.ReportName = "Report name";

                // Systèmes de taille
                // Mis à 2 pour ne pas prendre en compte les tailles des listes chainées
                Stimulsoft.Report.StiOptions.Dictionary.BusinessObjects.MaxLevel = 2;

                // définition des objets
                report.Dictionary.Synchronize();
                // The names the data is registered under are the runtime type names, so the
                // template's data sources must be named after these classes.
                report.RegData(filter.GetType().Name, filter);
                // GetType().Name on the generic list gives "OrderableList`1", backtick included,
                // not a name with the item type.
                report.RegData(list.GetType().Name, list);

                //affichage du designer
                report.Design();

                // affichage du rapport
                report.Render(false);

                // création du pdf
                report.ExportDocument(Stimulsoft.Report.StiExportFormat.Pdf, Directory.GetCurrentDirectory() + "\\" + Guid.NewGuid() + ".pdf");

            }
            catch (Exception e)
            {
                // si exception
                Console.WriteLine(e.Message);
            }
        }
    }
}
