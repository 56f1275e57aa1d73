using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace Blaze
{
    /// <summary>
    /// Holds a CSV table as rows of objects. Row 0 is the header row of field names and data starts
    /// at row 1. RawDataFieldTypes runs parallel to the columns, one TypeCode per column.
    /// </summary>
    public class DataSet
    {        
        /// <summary>
        /// Size in bytes of each chunk read from the file in LoadData.
        /// </summary>
        private static ulong MAX_READ_BUFFER = 1024;

        private List<List<object>> loadedDataCollection;
        private List<TypeCode> loadedDataCollectionFieldTypes;
        public string Name { get; set; }
        /// <summary>
        /// -1 means "not yet counted". GetValFieldCount and GetCategoryFieldCount fill these on
        /// first use and keep them until ResetFieldCounts runs.
        /// </summary>
        private int numTypeCount = -1;
        private int stringTypeCount = -1;
        private string fileName = "";

        /// <summary>
        /// Sets up datasets variables
        /// </summary>
        public DataSet()
        {
            this.loadedDataCollection = new List<List<object>>();
            this.loadedDataCollectionFieldTypes = new List<TypeCode>();
            this.Name = "Manually entered data";
        }

        public DataSet(string Xml)
            : this()
        {
        }

        /// <summary>
        /// Writes every row, header included, as an &lt;r&gt; element holding one &lt;v&gt; element
        /// per cell, in column order.
        /// </summary>
        public void WriteToXmlStream(XmlTextWriter Writer)
        {
            foreach (List<Object> Row in this.loadedDataCollection)
            {
                Writer.WriteStartElement("r");
                foreach (Object Field in Row)
                {
                    Writer.WriteStartElement("v");
                    Writer.WriteValue(Field);
                    Writer.WriteEndElement();
                }
                Writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Gets or sets the complete dataset as a two-dimentional list of objects
        /// </summary>
        public List<List<object>> RawData
        {
            get
            {
                return loadedDataCollection;
            }
            set
            {
                loadedDataCollection = value;
            }
        }

        /// <summary>
        /// Gets or sets the column types of the loaded dataset
        /// </summary>
        public List<TypeCode> RawDataFieldTypes
        {
            get
            {
                return loadedDataCollectionFieldTypes;
            }
            set
            {
                loadedDataCollectionFieldTypes = value;
            }
        }

        /// <summary>
        /// Checks if the data is valid for performing a descriptive statistics analysis
        /// </summary>
        /// <returns>If the data is valid for performing descriptive statistics</returns>
        public DataSetValidateResult IsCompatibleForDescriptiveStatistics()
        {
            bool hasNumeric = false;

            if (loadedDataCollection == null)
                return DataSetValidateResult.Empty;
            if (loadedDataCollectionFieldTypes == null)
                return DataSetValidateResult.Empty;
            if (GetRowCount() < 2)
            {
                return DataSetValidateResult.MissingRows;
            }
            foreach (TypeCode type in loadedDataCollectionFieldTypes)
            {
                if (type == TypeCode.Double)
                {
                    hasNumeric = true;
                    break;
                }
            }
            if (!hasNumeric)
                return DataSetValidateResult.MissingNumericalColumn;

            return DataSetValidateResult.Valid;
        }

        /// <summary>
        /// Checks if the data is valid for performing a T-test analysis
        /// </summary>
        /// <returns>If the data is valid for performing a T-test</returns>
        public DataSetValidateResult IsCompatibleForTTest()
        {
            bool hasNumeric = false;

            if (loadedDataCollection == null)
                return DataSetValidateResult.Empty;
            if (loadedDataCollectionFieldTypes == null)
                return DataSetValidateResult.Empty;
            if (GetRowCount() < 2)
            {
                return DataSetValidateResult.MissingRows;
            }
            foreach (TypeCode type in loadedDataCollectionFieldTypes)
            {
                if (type == TypeCode.Double)
                {
                    hasNumeric = true;
                    break;
                }
            }
            if (!hasNumeric)
                return DataSetValidateResult.MissingNumericalColumn;
            if (GetCategoryFieldCount() == 0)
                return DataSetValidateResult.MissingCategoricalColumn;

            return DataSetValidateResult.Valid;
        }

        /// <summary>
        /// Checks if the data is valid for performing n ANOVA analysis
        /// </summary>
        /// <returns>If the data is valid for performing an ANOVA</returns>
        public DataSetValidateResult IsCompatibleForAnova()
        {
            bool hasNumeric = false;

            if (loadedDataCollection == null)
                return DataSetValidateResult.Empty;

            if (loadedDataCollectionFieldTypes == null)
                return DataSetValidateResult.Empty;

            if (GetRowCount() < 2)
            {
                return DataSetValidateResult.MissingRows;
            }
            foreach (TypeCode type in loadedDataCollectionFieldTypes)
            {
                if (type == TypeCode.Double)
                {
                    hasNumeric = true;
                    break;
                }
            }
            if (!hasNumeric)
                return DataSetValidateResult.MissingNumericalColumn;
            if (GetCategoryFieldCount() == 0)
                return DataSetValidateResult.MissingCategoricalColumn;

            return DataSetValidateResult.Valid;
        }

        /// <summary>
        /// Checks if the data is valid for performing a chi-square goodness of fit analysis
        /// </summary>
        /// <returns>If the data is valid for performing a chi-square goodness of fit</returns>
        public DataSetValidateResult IsCompatibleForChiSqGoF()
        {
            if (loadedDataCollection == null)
                return DataSetValidateResult.Empty;

            if (loadedDataCollectionFieldTypes == null)
                return DataSetValidateResult.Empty;

            if (GetRowCount() < 2)
            {
                return DataSetValidateResult.MissingRows;
            }

            if (this.NonNumericalFieldNames().Count < 2)
                return DataSetValidateResult.TooFewCategoricalColumns;

            return DataSetValidateResult.Valid;
        }
        /// <summary>
        /// Needs two String columns, one for each side of the contingency table.
        /// </summary>
        public DataSetValidateResult IsCompatibleForChiSqToI()
        {
            if (loadedDataCollection == null)
                return DataSetValidateResult.Empty;

            if (loadedDataCollectionFieldTypes == null)
                return DataSetValidateResult.Empty;

            if (GetRowCount() < 2)
            {
                return DataSetValidateResult.MissingRows;
            }

            if (GetCategoryFieldCount() < 2)
                return DataSetValidateResult.TooFewCategoricalColumns;

            return DataSetValidateResult.Valid;
        }

        /// <summary>
        /// Gets just the names of numerical (double) fields
        /// </summary>
        /// <returns>A list of just the names of numerical (double) fields</returns>
        public List<string> NumericalFieldNames()
        {
            List<string> Names = new List<string>();
            int i = 0;
            foreach (TypeCode type in loadedDataCollectionFieldTypes)
            {
                if (type == TypeCode.Double)
                {
                    Names.Add(loadedDataCollection[0][i].ToString());
                }
                i++;
            }

            return Names;
        }

        /// <summary>
        /// Gets just the names of non-numerical (double) fields
        /// </summary>
        /// <returns>A list of just the names of non-numerical (double) fields</returns>
        public List<string> NonNumericalFieldNames()
        {
            List<string> Names = new List<string>();
            int i = 0;
            foreach (TypeCode type in loadedDataCollectionFieldTypes)
            {
                if (type != TypeCode.Double)
                {
                    Names.Add(loadedDataCollection[0][i].ToString());
                }
                i++;
            }

            return Names;
        }

        /// <summary>
        /// Gets if this dataset has any category data (stings in particular) or if it is all numbers
        /// </summary>
        /// <returns>Whether or not the dataset contains category data</returns>
        public bool HasCategoryData()
        {
            bool hasCategoryData = false;
            int length = loadedDataCollectionFieldTypes.Count;
            for (int i = 0; i < length; i++)
            {
                if (loadedDataCollectionFieldTypes[i] == TypeCode.String)
                {
                    return true;
                }
            }
            return hasCategoryData;
        }

        /// <summary>
        /// Changes the helper cache values to -1 to force recalculation
        /// </summary>
        private void ResetFieldCounts()
        {
            this.numTypeCount = -1;
            this.stringTypeCount = -1;
        }

        /// <summary>
        /// Returns a count of fields that are double data types
        /// </summary>
        /// <returns>A count of fields that are double data types</returns>
        public int GetValFieldCount()
        {
            if (numTypeCount == -1)
            {
                numTypeCount = 0;
                int length = loadedDataCollectionFieldTypes.Count;
                for (int i = 0; i < length; i++)
                {
                    if (loadedDataCollectionFieldTypes[i] == TypeCode.Double)
                    {
                        numTypeCount++;
                    }
                }
            }

            return numTypeCount;
        }

        /// <summary>
        /// Returns a count of categorical (string) data types in the dataset
        /// </summary>
        /// <returns>A count of non numerical (double) columns</returns>
        public int GetCategoryFieldCount()
        {
            if (stringTypeCount == -1)
            {
                stringTypeCount = 0;
                int length = loadedDataCollectionFieldTypes.Count;
                for (int i = 0; i < length; i++)
                {
                    if (loadedDataCollectionFieldTypes[i] == TypeCode.String)
                    {
                        stringTypeCount++;
                    }
                }
            }

            return stringTypeCount;
        }

        /// <summary>
        /// Gets the field type at a given position
        /// </summary>
        /// <param name="Index">The index of the field to retrieve</param>
        /// <returns>The field type that exists at the index</returns>
        public TypeCode GetFieldType(short Index)
        {
            // An index past the last column returns TypeCode.Empty instead of throwing.
            if (this.loadedDataCollectionFieldTypes.Count > Index)
            {
                return this.loadedDataCollectionFieldTypes[Index];
            }

            return TypeCode.Empty;
        }

        /// <summary>
        /// Gets the field type of a field with the given name
        /// </summary>
        /// <param name="ColumnName">The name of the field to get the type for</param>
        /// <returns>The field type of the field with the given name</returns>
        public TypeCode GetFieldType(string ColumnName)
        {
            // Matches header names exactly and case-sensitively. The first matching column wins,
            // and no match gives TypeCode.Empty.
            if (this.loadedDataCollectionFieldTypes.Count > 0)
            {
                short index = 0;
                foreach (Object colName in loadedDataCollection[0])
                {
                    if (colName.ToString() == ColumnName)
                    {
                        return this.GetFieldType(index);
                    }
                    index++;
                }
            }
            return TypeCode.Empty;
        }

        /// <summary>
        /// Gets the name of a field for the given field index.
        /// </summary>
        /// <param name="Index">The index of the field to retrieve the name of.</param>
        /// <returns>The name of the field of the given index as a string</returns>
        public string GetFieldName(int Index)
        {
            if (loadedDataCollection.Count > 0 && loadedDataCollection[0].Count > Index)
            {
                return loadedDataCollection[0][Index].ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets all the field names in a single col, multi row array
        /// </summary>
        /// <returns>All the field names in a single col, multi row array</returns>
        public string[,] GetAllFieldNames()
        {
            // Returns an n x 1 array with one header name per row, e.g. headers a,b,c give [3,1].
            string[,] toRet = new string[loadedDataCollection[0].Count, 1];
            int i = 0;
            foreach (object colName in loadedDataCollection[0])
            {
                toRet[i, 0] = colName.ToString();
                i++;
            }
            return toRet;
        }

        /// <summary>
        /// Gets the index of a field for the given field name.
        /// </summary>
        /// <param name="ColumnName">Name of the field to get the index for</param>
        /// <returns>If the data set has the given field name then the index of that field, else -1</returns>
        public short GetFieldIndex(string ColumnName)
        {
            // Exact, case-sensitive match against the header row. The first match wins, and -1
            // means no such field or no columns.
            if (this.loadedDataCollectionFieldTypes.Count > 0)
            {
                short index = 0;
                foreach (Object colName in loadedDataCollection[0])
                {
                    if (colName.ToString() == ColumnName)
                    {
                        return index;
                    }
                    index++;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gets a single column of data as a double row by 1 col 2D array
        /// </summary>
        /// <param name="ColIndex">The index of the column to fill the array with</param>
        /// <returns>A double array containing the contents of the given column</returns>
        public double[,] GetFieldDataAsDouble(short ColIndex)
        {
            return this.GetFieldData<double>(ColIndex, TypeCode.Double);
        }

        /// <summary>
        /// Gets a single column of data as a double row by 1 col 2D array
        /// </summary>
        /// <param name="ColumnName">The field name of the column to retrieve data for</param>
        /// <returns>A double array containing the contents of the given column</returns>
        public double[,] GetFieldDataAsDouble(string ColumnName)
        {
            short index = GetFieldIndex(ColumnName);
            if (index >= 0)
            {
                return this.GetFieldData<double>(index, TypeCode.Double);
            }
            return null;
        }

        /// <summary>
        /// Gets a single column of data as a string row by 1 col 2D array
        /// </summary>
        /// <param name="FieldName">The field name of the column to retrieve data for</param>
        /// <returns>A string array containing the contents of the given column</returns>
        public string[,] GetFieldDataAsString(string FieldName)
        {
            short index = GetFieldIndex(FieldName);
            if (index >= 0)
            {
                return this.GetFieldData<string>(index, TypeCode.String);
            }
            return null;
        }
        /// <summary>
        /// Gets a single column of data as a list of strings
        /// </summary>
        /// <param name="FieldName">The field name of the column to retrieve data for</param>
        /// <returns>A string list containing the contents of the given column</returns>
        public List<string> GetFieldDataAsStringList(string FieldName)
        {
            short index = GetFieldIndex(FieldName);
            string[,] returnArray = null;
            List<string> returnList = null;
            if (index >= 0)
            {
                returnArray = this.GetFieldData<string>(index, TypeCode.String);

                // The array has one column, so GetLength(0) is the number of data rows and fills
                // the list capacity exactly.
                returnList = new List<string>(returnArray.GetLength(0));
                foreach (string stringValue in returnArray)
                    returnList.Add(stringValue);

                return returnList;

            }
            return null;
        }
        /// <summary>
        /// Gets a single column of data as a string row by 1 col 2D array
        /// </summary>
        /// <param name="ColIndex">The index of the column to fill the array with</param>
        /// <returns>A string array containing the contents of the given column</returns>
        public string[,] GetFieldDataAsString(short ColIndex)
        {
            return this.GetFieldData<string>(ColIndex, TypeCode.String);
            
        }

        /// <summary>
        /// Returns the entire data collection as a 2d double array
        /// </summary>
        /// <returns>A double array of all the loaded data in the dataset</returns>
        public double[,] GetAllDataAsDouble()
        {
            return this.GetAllData<double>(TypeCode.Double);
        }

        /// <summary>
        /// Returns the entire data collection as a 2d object array
        /// </summary>
        /// <returns>An object array of all the loaded data in the dataset</returns>
        public object[,] GetAllDataAsObject()
        {
            return this.GetAllData<object>(TypeCode.Object);
        }

        /// <summary>
        /// Returns the number of rows in the dataset
        /// </summary>
        /// <returns>The number of rows in the dataset</returns>
        public int GetRowCount()
        {
            return loadedDataCollection.Count;
        }

        /// <summary>
        /// Returns the number of cols in the dataset
        /// </summary>
        /// <returns>The number of cols in the dataset</returns>
        public int GetColCount()
        {
            return loadedDataCollectionFieldTypes.Count;
        }

        /// <summary>
        /// Distinct values of a column in first-seen order, e.g. x,y,x,z gives x,y,z. List.Contains
        /// makes this quadratic in the row count.
        /// </summary>
        public List<string> GetFieldItems(string Field)
        {
            List<string> toRet = new List<string>();

            string[,] field = GetFieldDataAsString(Field);
            foreach (string item in field)
            {
                if (!toRet.Contains(item))
                    toRet.Add(item);
            }

            return toRet;
        }

        /// <summary>
        /// Returns the value of the cell at the x, y position in the dataset
        /// </summary>
        /// <param name="x">the column of the requested cell where column 0 is the first column</param>
        /// <param name="y">the row of the requested cell where row 0 is the first row</param>
        /// <returns>The value of the cell</returns>
        public object this[int x, int y]
        {
            get
            {
                return (loadedDataCollection[y][x]);
            }
        }

        /// <summary>
        /// Converts a comma seperated string into an array of string representing the contents of the string
        /// </summary>
        /// <param name="line">The string to convert</param>
        /// <returns>An array of the contents of the string</returns>
        private string[] LineToStringArray(string line)
        {
            string[] returnArray;

            if (line.Contains('\"'))
            {
                char[] chars = line.ToCharArray();
                bool inQuotes = false;
                bool workingOnArg = false;
                List<string> returnList = new List<string>();

                string currentString = "";

                foreach (char c in chars)
                {
                    switch (c)
                    {
                        // A closing quote ends the field at once. workingOnArg then makes the next
                        // comma a separator only, so "\"a,b\",c" gives "a,b","c" and not an extra
                        // empty field.
                        case '\"':
                            if (inQuotes)
                            {
                                returnList.Add(currentString);
                                currentString = "";
                                inQuotes = false;
                                workingOnArg = true;
                            }
                            else
                                inQuotes = true;
                            continue;

                        case ',':
                            if (inQuotes)
                            {
                                currentString += c;
                            }
                            else
                            {
                                // A comma after an unquoted run adds that run. A comma straight
                                // after a closing quote adds nothing, because that field was
                                // already added.
                                if (!workingOnArg)
                                {
                                    returnList.Add(currentString);
                                    currentString = "";
                                }
                                workingOnArg = false;
                            }
                            continue;

                        default:
                            currentString += c;
                            break;
                    }
                }

                // Finish off current string in buffer, unless a closing quote already added it
                if (!workingOnArg)
                    returnList.Add(currentString);
                currentString = "";

                //return arg list
                returnArray = returnList.ToArray();
            }
            else
            {
                returnArray = line.Split(',');
            }

            return returnArray;
        }

        /// <summary>
        /// Turns the whole file text into rows of string cells and fills TypeList with one type per
        /// column.
        /// </summary>
        private List<List<object>> StringToObjectList(ref string In, ref List<TypeCode> TypeList)
        {
            List<List<object>> objMatrix = new List<List<object>>();
            // Dropping carriage returns lets CRLF and LF files split the same way on '\n'.
            In = In.Replace("\r", "");
            string[] inLines = In.Split('\n');
            int i = 0;
            foreach (string line in inLines)
            {
                string[] lineArray = null;
                lineArray = this.LineToStringArray(line);

                // The first line sets the column count. Every column starts as Double and can only
                // be demoted to String.
                if (TypeList != null && TypeList.Count == 0)
                {
                    int TypeListLength = lineArray.Length;
                    for (int c = 0; c < TypeListLength; c++)
                        TypeList.Add(TypeCode.Double);
                }
                List<object> row = new List<object>();
                int j = 0;
                foreach (string val in lineArray)
                {
                    row.Add(val);
                    // The header line (i == 0) never affects types. j counts cells only for data
                    // rows.
                    if (i > 0)
                    {
                        double tryval;
                        // An empty cell does not demote a column, so a numeric column with gaps
                        // stays Double. double.TryParse uses the current culture's number format.
                        if (!double.TryParse(val, out tryval) && val.ToString() != string.Empty)
                        {
                            // A data row with more cells than the first line indexes past TypeList
                            // and throws ArgumentOutOfRangeException. LoadData reports that as a
                            // data format problem.
                            TypeList[j] = TypeCode.String;
                        }

                        j++;
                    }
                }
                // Rows whose first cell is empty are dropped, which includes blank lines since ""
                // splits to a single empty cell. The header is dropped too if its first cell is
                // empty.
                if (row[0].ToString() != string.Empty)
                    objMatrix.Add(row);

                i++;
            }

            return objMatrix;
        }

        /// <summary>
        /// Loads the data file at the specified path and loads it into this dataset
        /// </summary>
        /// <param name="FileName">String containing the fully qualified path to the CSV file to load</param>
        public void LoadData(string FileName)
        {
            FileStream dataFile = null;
            try
            {
                dataFile = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                if (dataFile.CanRead)
                {
                    // Clears the cached column counts so they are recounted for the new columns.
                    ResetFieldCounts();

                    byte[] dataBuffer = new byte[MAX_READ_BUFFER];
                    string dataString = "";

                    // One decoder for the whole file keeps a character split between two chunks.
                    UTF8Encoding encoding = new UTF8Encoding(true);
                    Decoder decoder = encoding.GetDecoder();
                    char[] chars = new char[encoding.GetMaxCharCount(dataBuffer.Length)];
                    int bytesRead = dataFile.Read(dataBuffer, 0, dataBuffer.Length);
                    while (bytesRead > 0)
                    {
                        dataString += new string(chars, 0, decoder.GetChars(dataBuffer, 0, bytesRead, chars, 0));
                        bytesRead = dataFile.Read(dataBuffer, 0, dataBuffer.Length);
                    }

                    dataFile.Close();

                    // Both collections are emptied before parsing. If parsing throws, the dataset
                    // is left empty instead of holding the previous file.
                    this.loadedDataCollection.Clear();
                    this.loadedDataCollectionFieldTypes.Clear();
                    List<TypeCode> typeList = new List<TypeCode>();
                    this.loadedDataCollection = StringToObjectList(ref dataString, ref typeList);
                    this.loadedDataCollectionFieldTypes = typeList;

                    this.fileName = FileName;
                    // Name is the part after the last backslash, e.g. "C:\data\scores.csv" gives
                    // "scores.csv".
                    this.Name = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                }
                else
                {
                    MessageBox.Show("The selected file cannot be read", "File access problem", MessageBoxButtons.OK);
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(
                    "Blaze was unable to find the data file you specified.",
                    "File not found",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (IOException)
            {
                MessageBox.Show(
                    "Blaze can't read your data file. It might be locked by another application.",
                    "Problem reading file",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show(
                    "Blaze didn't understand the structure of your data file. Blaze can only understand comma delimited files.\n\nAnother option is to manually enter the data - if it's not too time consuming.",
                    "Data format problem",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (ArgumentException)
            {
                MessageBox.Show(
                    "Blaze was unable to find the data file you specified.",
                    "File not found",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                MessageBox.Show(
                    "Blaze couldn't read your data file and was unable to figure out why not.",
                    "General problem loading data",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            finally
            {
                if (dataFile != null)
                    dataFile.Close();
            }
        }

        /// <summary>
        /// Returns one value per data row as a (rows - 1) x 1 array. With only a header row this is
        /// an empty 0 x 1 array, and with no rows at all it returns null.
        /// </summary>
        private T[,] GetFieldData<T>(short ColIndex, TypeCode t)
        {
            int rows = GetRowCount();
            if (rows == 0)
            {
                return null;
            }
            T[,] toRet = new T[rows - 1, 1];

            // Skip header
            for (int i = 1; i < rows; i++)
            {
                if (t == TypeCode.Double)
                {
                    // For Double, a null cell or any text that does not parse becomes NaN, so
                    // blank cells in a numeric column come back as NaN.
                    if (loadedDataCollection[i][ColIndex] == null)
                        toRet[i - 1, 0] = (T)(object)double.NaN;
                    else
                    {
                        double value;
                        if (double.TryParse(loadedDataCollection[i][ColIndex].ToString(), out value))
                            toRet[i - 1, 0] = ((T)(object)value);
                        else
                            toRet[i - 1, 0] = ((T)(object)double.NaN);
                    }
                }
                else
                {
                    // For String, a null cell becomes null and every other cell is returned as its
                    // ToString().
                    if (loadedDataCollection[i][ColIndex] == null)
                        toRet[i - 1, 0] = (default(T));
                    else
                        toRet[i - 1, 0] = ((T)(object)loadedDataCollection[i][ColIndex].ToString());
                }
           }

            return toRet;
        }


        /// <summary>
        /// Returns all data rows without the header, as (rows - 1) x cols. The column count comes
        /// from the type list, not from the row length.
        /// </summary>
        private T[,] GetAllData<T>(TypeCode t)
        {
            int cols = GetColCount();
            int rows = GetRowCount();
            if (cols == 0 || rows == 0)
            {
                return null;
            }
            T[,] toRet = new T[rows - 1, cols];

            // Skip header
            for (int i = 1; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    // Double mode turns unparseable cells into NaN. Object mode returns the stored
                    // cells as they are.
                    if (t == TypeCode.Double)
                    {
                        double value;
                        if (double.TryParse(loadedDataCollection[i][j].ToString(), out value))
                            toRet[i - 1, j] = ((T)(object)value);
                        else
                            toRet[i - 1, j] = ((T)(object)double.NaN);
                    }
                    else
                        toRet[i - 1, j] = (T)(loadedDataCollection[i][j]);
                }
            }

            return toRet;
        }
    }
}
