/*
 * Reads and writes ini values through xSystem.XcIni. It can also parse a stored value as a
 * bracketed list or a braced dictionary. Only the file path is kept, so each call reads the file
 * again. The list and dictionary parsers split on commas and colons, so elements cannot contain
 * these characters.
 */
using System;
using System.Collections.Generic;
using System.Text;

//remark
//1.Dictionary
//{key1:value1, key2:value2, key3:value3} 用大括弧指定字典要点，逗号分割，冒号指示原本和目标对象。
//2.List
//[elemenet1,element2,element3]  用中括弧指定列表，逗号分割

namespace xCm3HdDec.source
{
    class xSystemFile
    {
        String iniFile = "";
        static Char splitToken = ',';
        static Char listStartToken = '[';
        static Char listEndToken = ']';
        static Char dictionaryStartToken = '{';
        static Char dictionaryEndToken = '}';
        static Char dictionaryPairToken = ':';

        public xSystemFile(String file)
        {
            iniFile = file;
        }

        //读取字典信息
        public String GetDictionaryString(String appName, String secName, String key, String defaultValue)
        {
            int index = 0;

            // Passing a null default and then coalescing lets a missing entry and a blank entry
            // both end in the empty check.
            String s = xSystem.XcIni.GetString(iniFile, appName, secName, null);
            s = (s ?? "").Trim();
            if (s.Length == 0)
            {
                return defaultValue;
            }

            if (s[0] != dictionaryStartToken || s[s.Length - 1] != dictionaryEndToken)
            {
                return defaultValue;
            }
            //采用"{...}"的指定方式撤出大括弧
            s = s.Substring(1, s.Length - 2);	
            //split to individual pairs
            String[] vals = s.Split(splitToken);		
            // Declared outside the loop so that after the break it still holds the matched pair.
            String[] pair = null;			
            //find the key index
            for(; index<vals.Length; index++)
            {
                //split pair
                pair = vals[index].Trim().Split(dictionaryPairToken);	
                // Any element without exactly one colon, found before the match, ends the whole
                // lookup. With "{a:1, b, c:3}", key "a" gives "1" but key "c" gives the default.
                if (pair.Length != 2)
                {
                    return defaultValue;
                }
                //匹配key
                if (pair[0].Trim().Equals(key))					
                {
                    break;
                }
            }

            //匹配指定key失败
            if (index == vals.Length)				
            {
                return defaultValue;
            }
            else
            {
                return pair[1].Trim();
            }
        }

        public String[] GetList(String appName, String secName)
        {    
            String s = xSystem.XcIni.GetString(iniFile, appName, secName, null);
            s = (s ?? "").Trim();
            if (s.Length == 0)
            {
                // Returns null, not an empty array, when the entry is missing or not in brackets.
                return null;
            }

            //采用"[...]"的指定方式撤出中括弧
            if (s[0] != listStartToken || s[s.Length - 1] != listEndToken)
            {
                return null;
            }   
            // "[]" becomes an empty string, and splitting that gives one empty element, not zero
            // elements.
            s = s.Substring(1, s.Length - 2);     
            //take out whitespace characters surrounding elements
            String[] elements = s.Split(splitToken);
            int i = 0;
            
            for (; i<elements.Length; i++)
            {
                elements[i] = elements[i].Trim();
            }

            return elements;
        }

        public String GetString(String appName, String secName, String defaultValue)
        {
            return xSystem.XcIni.GetString(iniFile, appName, secName, defaultValue);
        }

        public void SetString(String appName, String secName, String value)
        {
            xSystem.XcIni.Write(iniFile, appName, secName, value);
        }
    }
}
