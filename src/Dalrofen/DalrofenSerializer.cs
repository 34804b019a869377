using System.IO;
using UnityEngine;

namespace Dalrofen
{
    public class DalrofenSerializer
    {
        /// <summary>
        /// Deletes any existing save with this name and returns a new empty DalrofenFile. Nothing is
        /// written to disk here.
        /// </summary>
        public DalrofenFile CreateFile(string filename)
        {
            if (File.Exists(Application.persistentDataPath + "/" + filename + ".dalrofen"))
                File.Delete(Application.persistentDataPath + "/" + filename + ".dalrofen");
            return new DalrofenFile(filename, "");
        }

        public DalrofenFile OpenFile(string filename)
        {
            string path = Application.persistentDataPath + "/" + filename + ".dalrofen";
            // A missing file logs an error and returns null, so callers must check for it.
            if (!File.Exists(path))
            {
                Debug.LogError("No file present with name: " + filename);
                return null;
            }

            // The true flag lets the reader detect the encoding from a byte order mark.
            StreamReader reader = new StreamReader(path, true);
            string datastring = reader.ReadToEnd();
            reader.Close();
            return new DalrofenFile(filename, datastring);
        }
    }
}
