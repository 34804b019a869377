/*
 * Stores named values as "name:value" lines in a file under the persistent data folder and reads
 * them back from text handed in at construction. Each Save overload opens the file, appends one
 * line and closes it, while every Load method searches only the lines split from the constructor's
 * content through GetVariable. Values saved after construction are therefore not visible to this
 * instance's loads. Arrays are written as comma-joined elements and split on commas when loaded.
 */
using UnityEngine;
using System.IO;
using System;
using System.Globalization;

namespace Dalrofen
{
    public class DalrofenFile
    {

        private string path;
        /// <summary>
        /// Lines of the content given to the constructor; the only data that loads read.
        /// </summary>
        private string[] lines;

        public DalrofenFile(string filename, string content)
        {

            // Splitting only on "\n" leaves any "\r" at a line end inside the value, which the
            // bool loads remove with Trim.
            lines = content.Split(new string[] { "\n" }, StringSplitOptions.None);

            // The file is named "<filename>.dalrofen" in the persistent data folder. Example: "save"
            // gives ".../save.dalrofen".
            path = Application.persistentDataPath + "/" + filename + ".dalrofen";

        }

        public void Save(string variableName, int value)
        {
            // Opening in append mode creates the file if it is absent and adds to it otherwise, so
            // saving the same name twice leaves two lines.
            StreamWriter writer = new StreamWriter(path, true);
            writer.WriteLine(variableName + ":" + value.ToString());
            writer.Close();
        }

        public void Save(string variableName, float value)
        {
            StreamWriter writer = new StreamWriter(path, true);
            writer.WriteLine(variableName + ":" + value.ToString());
            writer.Close();
        }

        public void Save(string variableName, bool value)
        {
            StreamWriter writer = new StreamWriter(path, true);
            writer.WriteLine(variableName + ":" + value.ToString());
            writer.Close();
        }

        public void Save(string variableName, string value)
        {
            StreamWriter writer = new StreamWriter(path, true);
            writer.WriteLine(variableName + ":" + value);
            writer.Close();
        }

        public void Save(string variableName, int[] values)
        {
            StreamWriter writer = new StreamWriter(path, true);
            string val = "";
            for (int i = 0; i < values.Length; i++)
            {
                // The comma is skipped after the last element, so {1, 2, 3} becomes "1,2,3" and an
                // empty array becomes an empty value.
                val += values[i].ToString() + (i == values.Length - 1 ? "" : ",");
            }
            writer.WriteLine(variableName + ":" + val);
            writer.Close();
        }

        public void Save(string variableName, float[] values)
        {
            StreamWriter writer = new StreamWriter(path, true);
            string val = "";
            // The elements are written with a '.' decimal point whatever the culture, so the
            // commas between them stay separators.
            for (int i = 0; i < values.Length; i++)
            {
                val += values[i].ToString(CultureInfo.InvariantCulture) + (i == values.Length - 1 ? "" : ",");
            }
            writer.WriteLine(variableName + ":" + val);
            writer.Close();
        }

        public void Save(string variableName, bool[] values)
        {
            StreamWriter writer = new StreamWriter(path, true);
            string val = "";
            for (int i = 0; i < values.Length; i++)
            {
                val += values[i].ToString() + (i == values.Length - 1 ? "" : ",");
            }
            writer.WriteLine(variableName + ":" + val);
            writer.Close();
        }

        public void Save(string variableName, string[] values)
        {
            StreamWriter writer = new StreamWriter(path, true);
            string val = "";
            for (int i = 0; i < values.Length; i++)
            {
                // A comma inside an element is written as is, so {"a,b"} loads back as two
                // elements.
                val += values[i] + (i == values.Length - 1 ? "" : ",");
            }
            writer.WriteLine(variableName + ":" + val);
            writer.Close();
        }

        public int LoadInt(string variableName)
        {
            int output = 0;
            // A missing name yields "" and a failed parse sets output to 0, so both return 0.
            int.TryParse(GetVariable(variableName), out output);
            return output;
        }

        public float LoadFloat(string variableName)
        {
            float output = 0;
            float.TryParse(GetVariable(variableName), out output);
            return output;
        }

        public bool LoadBool(string variableName)
        {
            // bool.ToString writes "True" or "False"; any other text, including a missing name,
            // loads as false.
            return GetVariable(variableName).Trim().Equals("True");
            
        }

        public string LoadString(string variableName)
        {
            return GetVariable(variableName);    
        }

        public int[] LoadIntArray(string variableName)
        {
            // RemoveEmptyEntries makes an empty value load as a zero-length array instead of one
            // element.
            string[] elements = GetVariable(variableName).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int[] output = new int[elements.Length];
            for (int i = 0; i < elements.Length; i++)
            {
                // An element that fails to parse stays 0 in its slot, so the array keeps its
                // length.
                int.TryParse(elements[i], out output[i]);
            }
            return output;
        }

        public float[] LoadFloatArray(string variableName)
        {
            string[] elements = GetVariable(variableName).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            float[] output = new float[elements.Length];
            for (int i = 0; i < elements.Length; i++)
            {
                float.TryParse(elements[i], NumberStyles.Float, CultureInfo.InvariantCulture, out output[i]);
            }
            return output;
        }

        public bool[] LoadBoolArray(string variableName)
        {
            string[] elements = GetVariable(variableName).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool[] output = new bool[elements.Length];
            for (int i = 0; i < elements.Length; i++)
            {
                output[i] = elements[i].Trim().Equals("True");
            }
            return output;
        }

        public string[] LoadStringArray(string variableName)
        {
            // Empty elements are dropped, so {"a", "", "b"} loads as {"a", "b"}.
            return GetVariable(variableName).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Returns the text after the first ':' of the first line whose name matches, or "" if none
        /// does. With "hp:10" in lines, "hp" yields "10".
        /// </summary>
        private string GetVariable(string name)
        {
            string nameParse = "";
            foreach (string line in lines)
            {
                nameParse = "";
                // Characters are gathered until the first colon; a line with no colon never
                // matches.
                foreach (char c in line)
                {
                    if (c != ':')
                    {
                        nameParse += c;
                    }
                    else
                    {
                        if (nameParse == name)
                        {
                            // Only the leading "name:" is cut off; the value is kept as saved.
                            return line.Substring(nameParse.Length + 1);
                        }
                        nameParse = "";
                        // Stopping at the first colon keeps colons in the value from being read as
                        // part of another name.
                        break;
                    }
                }
            }
            return "";
        }

    }
}
