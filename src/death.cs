using UnityEngine;

/// <summary>
/// Attached behaviour whose Start and Update are both empty, so it does nothing.
/// </summary>
public class death : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
