/*
 * On Awake, restores every live ISaveable MonoBehaviour from a file under folder named after its
 * runtime type, if that file exists. On quit, it writes the OnSave text of those whose
 * OnSaveCondition is true.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Ixbeno.Saving;

public class SaveLoader : MonoBehaviour
{
    public string folder = "Saves";

    void Awake()
    {
        foreach (ISaveable saveable in FindObjectsOfType(typeof(MonoBehaviour)).OfType<ISaveable>())
        {
            // Two saveables of one type share a file, so each loads the same text, and the last
            // one written on quit wins.
            string path = Path.Combine(folder, saveable.GetType().Name);
            if (File.Exists(path))
            {
                saveable.OnLoad(File.ReadAllText(path));
            }
        }
    }

    void OnApplicationQuit()
    {
        Directory.CreateDirectory(folder);
        foreach (ISaveable saveable in FindObjectsOfType(typeof(MonoBehaviour)).OfType<ISaveable>().Where(s => s.OnSaveCondition()))
        {
            File.WriteAllText(Path.Combine(folder, saveable.GetType().Name), saveable.OnSave());
        }
    }
}
