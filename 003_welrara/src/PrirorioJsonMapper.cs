/*
 * Parses a JSON string with LitJson into a list of flat records, one dictionary per object, where
 * each value is either a string or a list of strings. The constructor runs the parse once and
 * records whether any object was stored. The accessors then read records by position. They return
 * an empty string or false for a bad index, a missing property, the wrong kind of value or an
 * out-of-range array index, so callers cannot tell absent from empty.
 */
using System;
using System.Collections.Generic;
using LitJson;

public class PrirorioJsonMapper
{
    private string mJsonString;
    private bool mSuccessfulFlag;
    /// <summary>
    /// Scalars are stored through ToString, so 5 becomes "5"; arrays are stored as
    /// List&lt;string&gt;.
    /// </summary>
    private List<Dictionary<string, object>> mDataObjects = new List<Dictionary<string, object>>();

    public PrirorioJsonMapper(string jsonString)
    {
        this.mJsonString = jsonString;
        // The parse runs only here, so the records are fixed once the object is constructed.
        this.mSuccessfulFlag = MapJson();
    }

    public bool IsSuccessful
    {
        get { return this.mSuccessfulFlag; }
    }

    public int Count
    {
        get { return this.mDataObjects.Count; }
    }

    /// <summary>
    /// Only string values match, so a property that holds an array returns an empty string here.
    /// </summary>
    public string GetValue(int index, string property)
    {
        object itemDictionaryValue;
        if (index >= 0 && index < mDataObjects.Count
            && mDataObjects[index].TryGetValue(property, out itemDictionaryValue)
            && itemDictionaryValue.GetType() == typeof(string))
        {
            return (string)itemDictionaryValue;
        }
        return string.Empty;
    }

    /// <summary>
    /// For {"b":["1","2"]}, GetValue(0,"b",1) returns "2" and arrayIndex 2 returns an empty string.
    /// </summary>
    public string GetValue(int index, string property, int arrayIndex)
    {
        object itemDictionaryValue;
        if (index >= 0 && index < mDataObjects.Count
            && mDataObjects[index].TryGetValue(property, out itemDictionaryValue)
            && itemDictionaryValue.GetType() == typeof(List<string>))
        {
            List<string> stringList = (List<string>)itemDictionaryValue;
            if (arrayIndex >= 0 && arrayIndex < stringList.Count)
            {
                return stringList[arrayIndex];
            }
        }
        return string.Empty;
    }

    public bool ArrayContains(int index, string property, string value)
    {
        bool bFlag = false;

        object itemDictionaryValue;
        if (index >= 0 && index < mDataObjects.Count
            && mDataObjects[index].TryGetValue(property, out itemDictionaryValue)
            && itemDictionaryValue.GetType() == typeof(List<string>))
        {
            List<string> stringList = (List<string>)itemDictionaryValue;
            bFlag = stringList.Contains(value);
        }

        return bFlag;
    }

    /// <summary>
    /// The outer loop reads forward to the next ObjectStart, and the inner loop collects that
    /// object's properties until its ObjectEnd. An unsupported shape breaks the inner loop without
    /// storing the object: a nested array, a property name inside an array, a duplicate key or a
    /// value with no name. Scanning then resumes at the next ObjectStart, which may lie inside the
    /// abandoned object.
    /// </summary>
    private bool MapJson()
    {
        bool result = false;
        try
        {
            JsonReader jsonReader = new JsonReader(mJsonString);

            while (!jsonReader.EndOfJson)
            {
                JsonToken jsonToken;
                while (jsonReader.Read())
                {
                    jsonToken = jsonReader.Token;
                    if (jsonToken.ToString() == "ObjectStart")
                        break;
                }

                string propertyName = string.Empty;
                bool bInArray = false;
                Dictionary<string, object> itemDictionary = new Dictionary<string, object>();
                List<string> stringList = null;

                // While bInArray is true, value tokens go into stringList instead of the
                // dictionary, until ArrayEnd assigns the list to propertyName.
                while (jsonReader.Read())
                {
                    JsonToken token = jsonReader.Token;

                    if (token.ToString() == "ObjectEnd")
                    {
                        if (!bInArray)
                        {
                            mDataObjects.Add(itemDictionary);
                            // Stays true once any object has been stored, even if later objects
                            // are abandoned.
                            result = true;
                        }
                        break;
                    }
                    else if (jsonReader.Token.ToString() == "PropertyName")
                    {
                        if (!bInArray)
                        {
                            if (jsonReader.Value != null)
                                propertyName = jsonReader.Value.ToString();
                        }
                        else
                        {
                            break;
                        }
                    }
                    else if (jsonReader.Token.ToString() == "ArrayStart")
                    {
                        if (!bInArray)
                        {
                            stringList = new List<string>();
                            bInArray = true;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else if (!bInArray)
                    {
                        if (propertyName != String.Empty && !itemDictionary.ContainsKey(propertyName))
                        {
                            if (jsonReader.Value != null)
                                itemDictionary[propertyName] = jsonReader.Value.ToString();
                            propertyName = String.Empty;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else if (jsonReader.Token.ToString() != "ArrayEnd")
                    {
                        // Null elements are skipped, so [1,null] yields a list with one item.
                        if (jsonReader.Value != null)
                            stringList.Add(jsonReader.Value.ToString());
                    }
                    else if (propertyName != String.Empty && !itemDictionary.ContainsKey(propertyName))
                    {
                        itemDictionary[propertyName] = stringList;
                        bInArray = false;
                        propertyName = String.Empty;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        catch { }
        return result;
    }
}
