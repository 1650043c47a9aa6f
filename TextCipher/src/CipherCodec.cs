/*
 * Encodes by shifting each character of the trimmed PlainText up one code point, and decodes by
 * shifting each character of the trimmed CipherText down one; decoding returns a fixed message
 * unless pkey matches.
 */
using System;

namespace TextCipher
{
	public class CipherCodec
	{

		public string PlainText="";
		public string CipherText="";
		public string pkey="";

		public string getjmstr()
		{
			string origStr,returnStr="";
			int code;
			
			origStr=PlainText.Trim();

			for(int i=0;i<=origStr.Length-1;i++)
			{
				code=origStr[i];
				// For example, 'a' (97) becomes 'b' (98).
				code=code+1;
				returnStr=returnStr+ ((char)code).ToString();
			}
			
			return(returnStr.Trim());
		}

		public string getymstr()
		{
			string origStr,returnStr="";
			int code;
			
			origStr=CipherText.Trim();

			for(int i=0;i<=origStr.Length-1;i++)
			{
				code=origStr[i];
				code=code-1;
				returnStr=returnStr+ ((char)code).ToString();
			}
			
			// Any other pkey discards the decoded text and returns the fixed message instead.
			if (pkey!="<access-key>")
			{
				returnStr="001，参数引用错误";
			}
			return(returnStr.Trim());
		}
	}
}
