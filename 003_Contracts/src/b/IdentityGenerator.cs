using System;

namespace b
{
    /// <summary>
    /// A made-up person for one mail domain: first and last name, and a number that makes the
    /// login unique. Drawn once, so every call gives the same identity.
    /// </summary>
    public class IdentityGenerator
    {
        private static readonly string[] FirstNames = { "Anna", "Boris", "Clara", "Daniel", "Elena", "Felix", "Greta", "Hugo", "Irina", "Jonas", "Maria", "Pavel" };
        private static readonly string[] LastNames = { "Adler", "Berg", "Keller", "Lorenz", "Morozov", "Novak", "Petrov", "Richter", "Sokolov", "Weber" };
        private static readonly Random Random = new Random();
        private readonly string domain;
        private readonly string suffix;
        private readonly string firstName;
        private readonly string lastName;

        public IdentityGenerator(string domain)
        {
            this.domain = domain;
            lock (Random)
            {
                this.firstName = FirstNames[Random.Next(FirstNames.Length)];
                this.lastName = LastNames[Random.Next(LastNames.Length)];
                this.suffix = Random.Next(100, 10000).ToString();
            }
        }

        public string Domain()
        {
            return this.domain;
        }

        public string Suffix()
        {
            return this.suffix;
        }

        public string FirstName()
        {
            return this.firstName;
        }

        public string LastName()
        {
            return this.lastName;
        }
    }
}
