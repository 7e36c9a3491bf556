/*
 * Builds an animal with one gain and one fixed spell, turns it into a byte message with
 * FastSerializer, prints the message size, then reads the message back and prints the fields, so
 * the output shows which values made the trip.
 */
using Hope.Common.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using System;

namespace Hope.Common.Example
{
    /// <summary>
    /// Writes an animal into a message and reads it back, as the client and the server do.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var animal = new AnimalEntity
            {
                Id = ObjectId.GenerateNewId(),
                NickName = "Tiger",
                Level = 12,
                Gains = { new IntItem { Id = 1, V = 300 } },
                FixSpells = { new ByteItem { Id = 2, V = 3 } }
            };

            var message = FastSerializer<AnimalEntity>.Serialize(animal);
            Console.WriteLine($"message: {message.Length} bytes");

            // Deserialize hands back object, hence the cast. Indexing Gains[0] and FixSpells[0]
            // relies on each list coming back with its one item; an empty list would throw here.
            var back = (AnimalEntity)FastSerializer<AnimalEntity>.Deserialize(message);
            Console.WriteLine($"{back.Id} {back.NickName} level {back.Level}");
            Console.WriteLine($"gain {back.Gains[0].Id}={back.Gains[0].V}, spell {back.FixSpells[0].Id}={back.FixSpells[0].V}");
        }
    }
}
