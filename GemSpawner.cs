using UnityEngine;

/// <summary>
/// Holds the gem template and save loader; has no behaviour yet.
/// </summary>
public class GemSpawner : MonoBehaviour
{
    [SerializeField] public GameObject gemPrefab;
    [SerializeField] public SaveLoader saveLoader;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
