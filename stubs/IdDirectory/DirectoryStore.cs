// Replacement for the ID-directory service: the in-memory directory shared by its endpoints.
//
// TORMETRO ids: 7 characters, six drawn at random from 0-9 and A-Z without O, then a check
// character from 0-9 and A-U without O: the sum of (position * value) of the six, modulo 30.
// One id space serves persons, organisations and facilities.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace IdDirectory.Stub
{
    public sealed partial class DirectoryStore
    {
        private const string IdCharacters = "0123456789ABCDEFGHIJKLMNPQRSTUVWXYZ";
        private const string CheckCharacters = "0123456789ABCDEFGHIJKLMNPQRSTU";

        private readonly HashSet<string> issuedIds = new HashSet<string>();

        /// <summary>
        /// Every read and change of the directory holds this lock.
        /// </summary>
        public object Sync { get; } = new object();

        /// <summary>
        /// A new TORMETRO id, never issued before by this directory. Call it holding Sync.
        /// </summary>
        public string NewId()
        {
            while (true)
            {
                var chars = new char[7];
                var sum = 0;
                for (var i = 0; i < 6; i++)
                {
                    var value = RandomNumberGenerator.GetInt32(IdCharacters.Length);
                    chars[i] = IdCharacters[value];
                    sum += (i + 1) * value;
                }

                chars[6] = CheckCharacters[sum % CheckCharacters.Length];
                var id = new string(chars);
                if (issuedIds.Add(id))
                {
                    return id;
                }
            }
        }
    }
}
