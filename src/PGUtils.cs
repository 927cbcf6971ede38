/*
 * Static helpers for string transforms, DES encryption, list joining, random strings and UI event
 * hookup. Pack base64-encodes and then applies rot, and UnPack undoes those steps in reverse
 * order. The DES pair share one layout, in which the 8-byte IV comes before the ciphertext. No
 * helper keeps state between calls.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.IO ;
using System;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic ;

public static class PGUtils {

	//////////////////////////////////////////////////////
	///
	///     Basic Encode, Decode, Decrypt, Encrypt
	///
	//////////////////////////////////////////////////////    

    /// <summary>
    /// Unpack my string
    /// </summary>
    /// <param name="s">S.</param>
    public static string UnPack(string s) {
        // Applies rot first and then decodes base64; because rot is its own inverse, this reverses
        // Pack exactly. Input that is not valid base64 after rot makes FromBase64String throw a
        // FormatException.
        s = rot(s);
        return base64_decode(s);
    }

    /// <summary>
    /// Pack my string
    /// </summary>
    /// <param name="s">S.</param>
    public static string Pack(string s) {
        s = base64_encode(s);
        return rot(s);
    }

    /// <summary>
    /// Rotateion the specified input for Packing and Unpacking
    /// </summary>
    public static string rot(string input) {
        StringBuilder output = new StringBuilder();
        // Only ASCII letters match, so accented letters, digits and symbols such as +, / and = are
        // copied unchanged.
        Regex regex = new Regex(@"[A-Za-z]");
        foreach (char c in input)
        {
            if (regex.IsMatch(c.ToString()))
            {
                // Masking with 223 upper-cases the letter, subtracting 52 and taking mod 26 shifts
                // it 13 places, and adding c & 32 restores its case. A (65) becomes 13 + 65 = 78,
                // which is N; N gives 26 % 26 = 0 and returns to A; a (97) becomes n.
                int code = (c & 223) - 52;
                code = (code%26)+(c & 32)+65;
                output.Append((char)code);
            }
            else
            {
                output.Append(c);
            }
        }
        return output.ToString();
    }

    /// <summary>
    /// Decode the specified base64 string.
    /// </summary>
    /// <param name="s">S.</param>
    public static string base64_decode(string s) {
        byte[] bytes = Convert.FromBase64String(s);
        return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Encode the specified base64 string.
    /// </summary>
    /// <param name="s">S.</param>
    public static string base64_encode(string s) {
        byte[] bytes = Encoding.UTF8.GetBytes(s);
        return Convert.ToBase64String(bytes);
    }

    /// <summary>
    /// 
    /// Encrypts or Decrypts by XORing each character with a fixed value
    /// 
    /// </summary>
    public static string EnDecrypt(string s) {
        
        int SECRET = 111 ;
        StringBuilder toEncode = new StringBuilder (s); 
        StringBuilder result = new StringBuilder( s.Length );
        
        for (int i = 0 ; i < s.Length ; i++ ) {
            char ch = toEncode[ i ]; 
            // XOR with a fixed value is its own inverse, so the same call both encrypts and
            // decrypts: A (65) becomes 46, a full stop, and 46 turns back into 65. Results can be
            // control characters.
            ch = (char)(ch ^ SECRET); 
            result.Append( ch ) ;    
        }
        
        return result.ToString(); 
    }

    /// <summary>
    /// Encrypt the string
    /// </summary>
    public static string DES_Encrypt(string data, string pass) {
        // Null or empty data or password yields an empty string instead of ciphertext.
        if (string.IsNullOrEmpty(data) || string.IsNullOrEmpty(pass)) {
            return string.Empty;
        }

        using (DESCryptoServiceProvider des = new DESCryptoServiceProvider()) {
            // A fresh random IV also salts the PBKDF2 derivation, which runs 1000 iterations and
            // takes 8 bytes for the DES key, so the same text and password encrypt differently on
            // each call.
            des.GenerateIV();
            Rfc2898DeriveBytes k1 = new Rfc2898DeriveBytes(pass, des.IV, 1000);

            byte[] pbeKey = k1.GetBytes(64 / 8);

            using (MemoryStream ms = new MemoryStream()) {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(pbeKey, des.IV), CryptoStreamMode.Write)) {
                    // The IV is written to the memory stream before any ciphertext, giving the
                    // IV-then-ciphertext layout that DES_Decrypt reads back.
                    ms.Write(des.IV, 0, des.IV.Length);
                    byte[] toEncrypt = Encoding.UTF8.GetBytes(data);
                    cs.Write(toEncrypt, 0, toEncrypt.Length);
					// Flushing the final block writes the padding; reading ms before this point
					// would miss the last block.
					cs.FlushFinalBlock();

                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }
    }

    /// <summary>
    /// Decrypt the string
    /// </summary>
    public static string DES_Decrypt(string data, string pass) {
        if (string.IsNullOrEmpty(data) || string.IsNullOrEmpty(pass)) {
            return string.Empty;
        }
        // Data that is not valid base64 throws a FormatException here.
        byte[] base64Decoded = Convert.FromBase64String(data);
        
        using (MemoryStream ms = new MemoryStream(base64Decoded)) {
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            byte[] iv = new byte[8];
            // The first 8 bytes are the IV written by DES_Encrypt, and the rest of the stream goes
            // through the decryptor. A wrong password gives either a CryptographicException or
            // garbage text.
            ms.Read(iv, 0, iv.Length);

            Rfc2898DeriveBytes k1 = new Rfc2898DeriveBytes(pass, iv, 1000);
            byte[] pbeKey = k1.GetBytes(64 / 8);

            using (CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateDecryptor(pbeKey, iv), CryptoStreamMode.Read)) {
                using (StreamReader sr = new StreamReader(cs)) {
                    string toDecrypt = sr.ReadToEnd();

                    return toDecrypt;
                }
            }
        }
    }

    /// <summary>
    /// List To String
    /// </summary>
    public static string ToSemiColonString<T>(this IList<T> thisList) {

        string s = string.Empty;
        // An empty list gives an empty string, and [1, 2, 3] gives 1;2;3 with no trailing
        // separator. Null elements add nothing.
        for (int i = 0; i < thisList.Count; i++) {
            s += thisList[i];
            if (i < thisList.Count - 1) {
                s += ";";
            }
        }
        return s;
    }    

    /// <summary>
    /// List To String
    /// </summary>
    public static string ToCommaString<T>(this IList<T> thisList) {

        string s = string.Empty;
        // Joins like ToSemiColonString but with commas, so [a, b] becomes a,b.
        for (int i = 0; i < thisList.Count; i++) {
            s += thisList[i];
            if (i < thisList.Count - 1) {
                s += ",";
            }
        }
        return s;
    }   

    /// <summary>
    /// Retrieves the random all alphaNumerics.
    /// </summary>
    /// <returns>The random string.</returns>
    /// <param name="cnt">Count</param>
    public static string GetRandomAllAlphaNumerics(int cnt = 10) {
        return GetRandomWithCharSet(cnt, "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789");
    }

    /// <summary>
    /// 
    /// Gets the hex number with some compromise !
    /// 
    /// </summary>
    /// <returns>The random hex number.</returns>
    /// <param name="cnt">Count</param>
    public static string GetRandomHexNumber(int cnt = 10) {
        // Draws from the 15 characters listed, so each character is A to E or a digit.
        return GetRandomWithCharSet(cnt, "ABCDE0123456789");
    }

    /// <summary>
    /// 
    /// Random number generator
    /// 
    /// </summary>
    public static string GetRandomNumber(int cnt = 10) {
        return GetRandomWithCharSet(cnt, "0123456789");
    }

    /// <summary>
    /// 
    /// Random Genenrator with a character set
    /// 
    /// </summary>
    public static string GetRandomWithCharSet(int cnt, string charset) {
        string GenerateString = string.Empty;
        using (RNGCryptoServiceProvider r = new RNGCryptoServiceProvider()) {
            byte[] buffer = new byte[4];

            // Each character takes 4 random bytes as an unsigned int and reduces it modulo the
            // charset length. A count of 0 returns an empty string, and an empty charset would
            // divide by zero.
            for (int i = 0; i < cnt; i++) {
                r.GetBytes(buffer);
                GenerateString += charset[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)charset.Length)];
            }
        }

        return GenerateString;
    }

    // ----------------------------------------

    /// <summary>
    /// Adds the event trigger.
    /// </summary>
    /// <param name="eventTrigger">Event trigger.</param>
    /// <param name="action">Action.</param>
    /// <param name="triggerType">Trigger type.</param>
    public static void AddEventTrigger (EventTrigger eventTrigger, UnityAction<BaseEventData> action, EventTriggerType triggerType) {
        
        EventTrigger.TriggerEvent trigger = new EventTrigger.TriggerEvent();

        // The listener wraps action, so the entry calls it with the event data whenever
        // triggerType fires.
        trigger.AddListener( (eventData) => {
            action(eventData);
        });
        
        EventTrigger.Entry entry = new EventTrigger.Entry { callback = trigger, eventID = triggerType };
        // The list is created on first use, so a fresh EventTrigger works. Each call appends, so
        // repeated calls register duplicate entries.
        if (eventTrigger.delegates == null) {
            eventTrigger.delegates = new List<EventTrigger.Entry>();
        }
        eventTrigger.delegates.Add(entry);
    }

}
