/*
 * Creates a Data with level 5 and XP 123.45 on Start, writes it to the "SaveData" file and reads
 * it back into currentData. The object survives scene loads. SaveData and LoadData must use the
 * same "currentLevel" and "playerXP" keys and matching types, or the load will not find what was
 * written.
 */
using UnityEngine;
using Dalrofen;

public class SaveManager : MonoBehaviour
{
    public Data currentData;

    private DalrofenSerializer dalrofenSerializer;
    private void Awake()
    {
        dalrofenSerializer = new DalrofenSerializer();

        DontDestroyOnLoad(gameObject);
    }
    void Start()
    {
        Data newData = new Data(5, 123.45f);

        SaveData(newData);
        currentData = LoadData();
    }


    private void SaveData(Data dataToSave)
    {
        DalrofenFile saveFile = dalrofenSerializer.CreateFile("SaveData");

        saveFile.Save("currentLevel", dataToSave.currentLevel);
        saveFile.Save("playerXP", dataToSave.playerXP);
    }
    private Data LoadData()
    {
        DalrofenFile readFile = dalrofenSerializer.OpenFile("SaveData");

        return new Data(
            readFile.LoadInt("currentLevel"),
            readFile.LoadFloat("playerXP"));
    }
}

/// <summary>
/// Serializable lets Unity show and store currentData's two fields in the Inspector.
/// </summary>
[System.Serializable]
public class Data
{
    public int currentLevel;
    public float playerXP;

    public Data(int newLevel, float newXP)
    {
        currentLevel = newLevel;
        playerXP = newXP;
    }
}
