using UnityEngine;

/// <summary>
/// Shows exactly one entry of levels at a time, advancing every 3 seconds and wrapping to the
/// first.
/// </summary>
public class SceneChanger : MonoBehaviour
{
    public GameObject[] levels;
    float time;
    int ind;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if (time > 3f)
        {
            ind = ind+1;
            // Wraps to zero; with an empty array the loop below does nothing.
            if(levels.Length <= ind)
            {
                ind = 0;
            }
            time = 0;
        }
        // Runs every frame, so any level enabled from elsewhere is switched off again.
        for(int i = 0; i < levels.Length; i++)
        {
            if (i == ind)
            {
                levels[i].SetActive(true);
            }
            else
            {
                levels[i].SetActive(false);
            }
        }
    }
}
