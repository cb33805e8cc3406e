/*
 * Turns this object's collisions into level outcomes. Friendly-tagged contacts are ignored. Finish
 * plays success effects and loads the next scene after loadLevelDelay. Any other tag plays crash
 * effects and reloads the current scene after resetLevelDelay. The first outcome sets
 * successFailInProgress, which makes every later collision and sequence call do nothing. Both
 * sequences disable Movement so player input stops driving the object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollisionHandler : MonoBehaviour
{
    [SerializeField] float loadLevelDelay = 1f;
    [SerializeField] float resetLevelDelay = 1f;

    [SerializeField] AudioClip successAudio;
    [SerializeField] AudioClip crashAudio;

    [SerializeField] ParticleSystem successParticle;
    [SerializeField] ParticleSystem crashParticle;

    /// <summary>
    /// Nothing in this class clears the flag, so once an outcome starts it stays set for the rest
    /// of this object's life.
    /// </summary>
    bool successFailInProgress = false;

    AudioSource thisAudioSource;


    // Start is called before the first frame update
    void Start()
    {
        thisAudioSource = GetComponent<AudioSource>();
    }

    private void OnCollisionEnter(Collision other)
    {
        if (successFailInProgress)
        {
            return;
        }

        switch (other.gameObject.tag)
        {
            case "Friendly":
                break;
            case "Finish":
                SuccessSequence();
                break;
            default:
                CrashSequence();
                break;

        }
    }

    private void SuccessSequence()
    {
        if (!successFailInProgress)
        {
            successFailInProgress = true;
            // Disabling Movement stops its Update, which ends thrust, rotation and its audio
            // handling.
            GetComponent<Movement>().enabled = false;
            successParticle.Play();
            // This is the first AudioSource on the object, the same one Movement uses, so stopping
            // it cuts the thrust sound before the result clip plays.
            thisAudioSource.Stop();
            thisAudioSource.PlayOneShot(successAudio, 1f);
            // Invoke finds the method by its string name, so renaming LoadNextLevel breaks this
            // call silently.
            Invoke("LoadNextLevel", loadLevelDelay);
        }
    }

    private void CrashSequence()
    {
        if (!successFailInProgress)
        {
            successFailInProgress = true;
            GetComponent<Movement>().enabled = false;
            crashParticle.Play();
            thisAudioSource.Stop();
            thisAudioSource.PlayOneShot(crashAudio, 1f);
            Invoke("ReloadLevel", resetLevelDelay);
        }
    }

    private void LoadNextLevel()
    {
        int nextSceneToLoad = SceneManager.GetActiveScene().buildIndex + 1;

        if (nextSceneToLoad == SceneManager.sceneCountInBuildSettings)
        {
            nextSceneToLoad = 0;
        }

        SceneManager.LoadScene(nextSceneToLoad);
    }

    private void ReloadLevel()
    {
        int currentSceneIndex = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(currentSceneIndex);
    }
}
