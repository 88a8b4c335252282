using UnityEngine;

public class CyberDragonDestoryScript : MonoBehaviour
{
    private float effectCDTime = 0;
    [SerializeField] private GameObject defeatExplosionEffect;
    [SerializeField] private AudioSource[] audioSource;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        effectCDTime -= 1f * Time.deltaTime;
        if (effectCDTime < 0)
        {
            effectCDTime = 0.1f;
            Instantiate(defeatExplosionEffect, new Vector3(this.transform.position.x + Random.Range(-3, 3), this.transform.position.y + Random.Range(-4, 4), this.transform.position.z), Quaternion.identity).active = true;
            audioSource[0].Play();
        }
    }
}
