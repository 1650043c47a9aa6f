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
			string tmpstr,ljgstr="";
			int ii;
			
			tmpstr=PlainText.Trim();

			for(int i=0;i<=tmpstr.Length-1;i++)
			{
				ii=(int)tmpstr[i];
				ii=ii+1;
				ljgstr=ljgstr+ ((char)ii).ToString();
			}
			
			return(ljgstr.Trim());
		}

		public string getymstr()
		{
			string tmpstr,ljgstr="";
			int ii;
			
			tmpstr=CipherText.Trim();

			for(int i=0;i<=tmpstr.Length-1;i++)
			{
				ii=(int)tmpstr[i];
				ii=ii-1;
				ljgstr=ljgstr+ ((char)ii).ToString();
			}
			
			if (pkey!="<access-key>")
			{
				ljgstr="001，参数引用错误";
			}
			return(ljgstr.Trim());
		}
	}
}
