/*
 * Turns serializable objects into Base64 text with one shared BinaryFormatter and back again. Save
 * and Load keep that text in PlayerPrefs under a key, while Encode and Decode just return it.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class PlayerPrefsSerializer
{
    public static BinaryFormatter bf = new BinaryFormatter();

    public static void Save(string prefKey, object serializableObject)
    {
        MemoryStream memoryStream = new MemoryStream();
        bf.Serialize(memoryStream, serializableObject);

        // Base64 lets the binary bytes be stored as a string preference.
        string savedData = System.Convert.ToBase64String(memoryStream.ToArray());
        PlayerPrefs.SetString(prefKey, savedData);
    }

    public static T Load<T>(string prefKey)
    {
        // A missing key yields default(T), such as null for a class or 0 for an int, instead of an
        // error.
        if (!PlayerPrefs.HasKey(prefKey))
			return default(T);
        
        string serializedData = PlayerPrefs.GetString(prefKey);        
		MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(serializedData));
        // The cast throws if the stored object is not a T.
        T deserializedObject = (T)bf.Deserialize(memoryStream);

        return deserializedObject;
    }

    public static string Encode(object serializableObject)
    {
        MemoryStream memoryStream = new MemoryStream();
        bf.Serialize(memoryStream, serializableObject);

        string encodedData = System.Convert.ToBase64String(memoryStream.ToArray());
        return encodedData;
    }

    public static T Decode<T>(string serialized)
    {
        MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(serialized));
        T obj = (T)bf.Deserialize(memoryStream);

        return obj;
    }
}
