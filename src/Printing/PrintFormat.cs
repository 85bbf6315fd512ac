namespace ZalviLin
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using ZalviLin.Printing;

    // A print profile: the page settings and the gaps (mm) between card columns and rows.
    // Saved profiles are the .bcd files in the Formats folder.
    [Serializable]
    public class PrintFormat
    {
        public string Name { get; set; }
        public PageSettings PageSettings;
        public int ColumnsSepWidth;
        public int RowsSepHeight;

        public static List<PrintFormat> GetFormats()
        {
            List<PrintFormat> formats = new List<PrintFormat>();
            PrintFormat format = new PrintFormat();
            format.Name = "Default Profile";
            format.PageSettings = new PrintDocument().DefaultPageSettings;
            formats.Add(format);

            string formatsPath = PrintDocument2.GetFormatsPath();
            if (Directory.Exists(formatsPath))
            {
                foreach (string FilePath in Directory.GetFiles(formatsPath, "*" + ".bcd"))
                {
                    using (FileStream st = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                    {
                        BinaryFormatter b = new BinaryFormatter();
                        formats.Add((PrintFormat)b.Deserialize(st));
                    }
                }
            }
            return formats;
        }
    }
}
