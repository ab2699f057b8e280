/*
 * Parses an XML reply into a map from a running index to the string fields of each record. The
 * text of a get-ip-info element is split on ';' into records and each record on '|'; the first
 * field must parse as a number but is not stored, and the remaining fields become the value under
 * startIndexOnPort plus the record's position.
 */
using System.Collections.Generic;
using System.Xml;
using System;
using System.IO;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGIpInfoMap : Dictionary<long, String[]> 
    {
        public void AddIpInfoFromPCPU(String message, int startIndexOnPort)
        {
            try
            {
                using (var reader = new XmlTextReader(new StringReader(message)))
                {
                    // A null resolver keeps the reader from fetching external DTDs or entities.
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        if (reader.NodeType != XmlNodeType.Element)
                            continue;

                        string name = reader.Name;
                        switch (name)
                        {
                            case "get-ip-info":
                                String mapTotalData = reader.ReadString();
                                
                                String[] allData = mapTotalData.Split(';');
                                // The last piece after the split is skipped, e.g. "1|a;2|b;" gives
                                // keys start and start+1 for "1|a" and "2|b".
                                for (long i = 0; i < allData.Length-1; i++)
                                {
                                    ParseAndAddValuesToIpInfoMap(allData[i], startIndexOnPort + i);
                                }
                                break;
                        }
                    }
                }
            }
            catch (XmlException) {}
        }

        private void ParseAndAddValuesToIpInfoMap(string data, long index)
        {
            String[] allValues = data.Split('|');
            // A record with fewer than 2 or more than 3 fields is dropped but still uses up its
            // index. A non-numeric first field throws FormatException, which the XmlException
            // catch does not take, and Add throws on a key already present.
            if (allValues.Length < 2 || allValues.Length > 3)
                return;

            String[] values = new String[allValues.Length - 1];

            long.Parse(allValues[0]); // just to check it

            for (int i = 0; i < allValues.Length - 1; i++)
            {
                values[i] = allValues[i + 1];
            }

            Add(index, values);
        }
    }
}
