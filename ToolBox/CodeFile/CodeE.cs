    /*
     * Builds a random string from a fixed character set, then shuffles it; all calls share one
     * static Random.
     */
    using System;
    using System.Text;
    
    namespace ToolBox.CodeFile
    {
        public class CodeE
        {
            private static Random random = new Random();
            private const string chars = "abcdefhijkmnpqrstuvwxyzABCDEFGHJKLMNPQRTUVWXY";
    
            public static string GenerateRandomString(int length)
            {
                StringBuilder result = new StringBuilder(length);
                // Picks an index from 10 to chars.Length-1, skipping the first ten entries. This
                // runs even for a length of 0 or less, so those calls still return one character.
                result.Append(chars[random.Next(chars.Length-10)+10]);
    
                // 生成剩余的随机字符
                for (int i = 1; i < length; i++)
                {
                    result.Append(chars[random.Next(chars.Length)]);
                }
    
                // 打乱字符的顺序
                char[] array = result.ToString().ToCharArray();
                // Fisher–Yates shuffle: j ranges over 0..i, so the first character can end up
                // anywhere.
                for (int i = array.Length - 1; i > 0; i--)
                {
                    int j = random.Next(i + 1);
                    char temp = array[i];
                    array[i] = array[j];
                    array[j] = temp;
                }
    
                return new string(array);
            }
        }
    }
