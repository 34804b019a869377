/*
 * Writes one value of each kind (int, float, bool, string and arrays of each) under a string key
 * to a file named "SaveData". It then opens that file and reads each key back into the matching
 * public field. The serializer is built in Awake so it exists before Start uses it. Each Load call
 * must name a key and type that match its Save call.
 */
using UnityEngine;
using Dalrofen;

public class DalrofenSaveExample : MonoBehaviour
{
    public int testInt;
    public float testFloat;
    public bool testBool;
    public string testString;
    public int[] testIntArray;
    public float[] testFloatArray;
    public bool[] testBoolArray;
    public string[] testStringArray;

    private DalrofenSerializer dalrofenSerializer;

    void Awake()
    {
        dalrofenSerializer = new DalrofenSerializer();
    }

    void Start()
    {
        // This name must match the one passed to OpenFile below, or the reads target a different
        // file.
        DalrofenFile saveFile = dalrofenSerializer.CreateFile("SaveData");

        saveFile.Save("testInt", 5);
        saveFile.Save("testFloat", 3.0f);
        saveFile.Save("testBool", true);
        saveFile.Save("testString", "Hello World!");
        saveFile.Save("testIntArray", new int[] { 1, 2, 3, 4, 5 });
        saveFile.Save("testFloatArray", new float[] { 1.0f, 2.0f, 3.0f, 4.0f, 5.0f });
        saveFile.Save("testBoolArray", new bool[] { true, false, true, false });
        saveFile.Save("testStringArray", new string[] { "DALROFEN", "Save", "System" });
        
        DalrofenFile readFile = dalrofenSerializer.OpenFile("SaveData");
        
        testInt = readFile.LoadInt("testInt");
        testFloat = readFile.LoadFloat("testFloat");
        testBool = readFile.LoadBool("testBool");
        testString = readFile.LoadString("testString");
        testIntArray = readFile.LoadIntArray("testIntArray");
        testFloatArray = readFile.LoadFloatArray("testFloatArray");
        testBoolArray = readFile.LoadBoolArray("testBoolArray");
        testStringArray = readFile.LoadStringArray("testStringArray");
    }
}
