// The libraries' one start: drives despstr, CipherCodec and diskmacid. Each class's key comes only from the command line.
using System;

if (args.Length < 3)
{
	Console.WriteLine("usage: dotnet run --project example -- <despstr pkey> <CipherCodec pkey> <text> [<DES Base64 to decode>]");
	return;
}
var des = new desstrjm.despstr { pkey = args[0], yjmstr = args[2] };
Console.WriteLine("despstr.getjmstr(): " + des.getjmstr());
if (args.Length > 3)
{
	des.mmstr = args[3];
	Console.WriteLine("despstr.getymstr(): " + des.getymstr());
}
var codec = new TextCipher.CipherCodec { pkey = args[1], PlainText = args[2] };
codec.CipherText = codec.getjmstr();
Console.WriteLine("CipherCodec.getjmstr(): " + codec.CipherText);
Console.WriteLine("CipherCodec.getymstr(): " + codec.getymstr());
var ids = new telletix.diskmacid();
Console.WriteLine("diskmacid.GetDiskID(): " + ids.GetDiskID());
Console.WriteLine("diskmacid.GetMacID(): " + ids.GetMacID());
