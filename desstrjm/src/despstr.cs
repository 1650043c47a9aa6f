/*
 * Encrypts and decrypts text with DES in CBC mode, using the same 8-byte ASCII key and IV in both
 * directions. Callers set yjmstr or mmstr and pkey, then call getjmstr for Base64 ciphertext or
 * getymstr for plaintext. Either result is replaced by a fixed error text unless pkey matches the
 * expected value.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;
namespace desstrjm
{
	public class despstr
	{
		public string yjmstr="";
		public string mmstr="";
		public string pkey="";
		public string getjmstr()
		{
			string origStr=yjmstr.Trim();
			string returnStr="";
			
			byte[] key = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
    		byte[] iv = ASCIIEncoding.ASCII.GetBytes("CHANGEME");

			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
    		// DES-CBC
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream( ms, des.CreateEncryptor( key, iv ), CryptoStreamMode.Write );
			StreamWriter sw = new StreamWriter( cs );
	
			sw.Write( origStr );
			sw.Flush();
			// FlushFinalBlock writes the padded last block; without it the ciphertext would be cut
			// short.
			cs.FlushFinalBlock();
			sw.Flush();
			// GetBuffer can be longer than the data written, so only ms.Length bytes are encoded.
			returnStr= Convert.ToBase64String( ms.GetBuffer(), 0, (int)ms.Length );
			
			if(pkey!="PKEY_PLACEHOLDER"){returnStr="001，调试错误！";}

			return returnStr.Trim();
		}
		
		public string getymstr()
		{
			
			string origStr=mmstr.Trim();
			string returnStr="";
			byte[] key = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
    		byte[] iv = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
    
			//decrypt
			byte[] encryptedStr =Convert.FromBase64String(origStr);
			DESCryptoServiceProvider desd = new DESCryptoServiceProvider();
			MemoryStream msd = new MemoryStream( encryptedStr );
			CryptoStream csd = new CryptoStream( msd, desd.CreateDecryptor( key,iv ), CryptoStreamMode.Read );
			StreamReader srd = new StreamReader( csd );
			 //use to display that after decrypt
			 returnStr = srd.ReadToEnd();
			 
			 
			 if(pkey!="PKEY_PLACEHOLDER"){returnStr="001，调试错误！";}
			return returnStr.Trim();
		}
	}
}
