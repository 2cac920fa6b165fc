// Stand-in for the Realtime Database's client-made child keys (Firebase iOS binding): 20 characters, the
// first 8 from the time in milliseconds and the rest random, so keys sort in the order they were made.
using System.Security.Cryptography;
using System.Text;

namespace Firebase.Database;

internal sealed class PushIdGenerator
{
    // In ASCII order, so that comparing keys as text compares the numbers they encode.
    const string Alphabet = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";

    long lastTime = -1;
    readonly int[] lastRandom = new int[12];

    public string Next()
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        if (now == lastTime)
        {
            // Same millisecond: count the random part up by one so the key still sorts after the last.
            var i = lastRandom.Length - 1;
            for (; i >= 0 && lastRandom[i] == Alphabet.Length - 1; i--)
                lastRandom[i] = 0;
            if (i >= 0)
                lastRandom[i]++;
        }
        else
        {
            for (var i = 0; i < lastRandom.Length; i++)
                lastRandom[i] = RandomNumberGenerator.GetInt32(Alphabet.Length);
        }
        lastTime = now;

        var id = new StringBuilder(20);
        var time = now;
        var timeChars = new char[8];
        for (var i = 7; i >= 0; i--)
        {
            timeChars[i] = Alphabet[(int)(time % Alphabet.Length)];
            time /= Alphabet.Length;
        }
        id.Append(timeChars);
        foreach (var r in lastRandom)
            id.Append(Alphabet[r]);
        return id.ToString();
    }
}
