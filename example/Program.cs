using System;

namespace Example
{
    /// <summary>Reads the player's commands, one a line, until quit or the end of input.</summary>
    public static class Program
    {
        public static void Main()
        {
            Book.Open();
            Console.Write(Book.Screen());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Book.Do(line, Console.Out);
                Console.Write(Book.Screen());
            }
        }
    }
}
