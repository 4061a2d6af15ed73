// Stand-in for the LumenWorks CSV reader (LumenWorks.Framework.IO.Csv.CsvReader), which the package
// registry does not serve. Only the members the program calls: it reads RFC 4180 records (quoted
// fields, "" inside quotes, commas and line breaks inside quotes) and skips empty lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader _reader;
        private List<string> _fields = new List<string>();

        /// <summary>
        /// With hasHeaders the first record is the header and is skipped.
        /// </summary>
        public CsvReader(TextReader reader, bool hasHeaders)
        {
            _reader = reader;
            if (hasHeaders)
            {
                ReadNextRecord();
            }
        }

        public string this[int field]
        {
            get { return _fields[field]; }
        }

        public bool ReadNextRecord()
        {
            while (_reader.Peek() == '\r' || _reader.Peek() == '\n')
            {
                _reader.Read();
            }
            if (_reader.Peek() < 0)
            {
                return false;
            }

            _fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            int c;
            while ((c = _reader.Read()) >= 0)
            {
                if (quoted)
                {
                    if (c != '"')
                    {
                        field.Append((char)c);
                    }
                    else if (_reader.Peek() == '"')
                    {
                        field.Append((char)_reader.Read());
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                // A quote is special only at the start of a field, as in ="123".
                else if (c == '"' && field.Length == 0)
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    _fields.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n')
                {
                    break;
                }
                else if (c != '\r')
                {
                    field.Append((char)c);
                }
            }
            _fields.Add(field.ToString());
            return true;
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
