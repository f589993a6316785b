/*
 * Hashes a string with MD5 and returns the digest as hex text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class MD5Encode
{
    public static string Encode(string InitString)
    {
        //如果输入字符的内容是中文，用Default编码，输入英文内容，可用Default和ASCII两种编码
        byte[] bytes = Encoding.Default.GetBytes(InitString);
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] encryptBytes = md5.ComputeHash(bytes);
        // BitConverter writes the 16 bytes as dash-separated pairs; removing the dashes leaves 32
        // uppercase hex digits.
        return BitConverter.ToString(encryptBytes).Replace("-", "");
    }
}
