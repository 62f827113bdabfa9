using UnityEngine;


public class LoadingScreen : MonoBehaviour{

	//logo image to fade
	public Texture2D  texture;

    //instance of this class
    private static LoadingScreen instance;

	/// <summary>
	/// Keeps a single loading screen alive across scene loads; later copies destroy themselves on
	/// wake.
	/// </summary>
	void Awake(){

        if (instance)
        {
            //only allow one instance of the game object that this script is attached to...
            Destroy(gameObject);
            // Hides the surviving instance's texture, since the static hide works on the stored
            // instance, not this copy.
            hide();

        }
        else
        {

            instance = this;

            //add ourself GUITexture component
            gameObject.AddComponent<GUITexture>();
            guiTexture.enabled = false;
            guiTexture.texture = texture;

            //position this game object in the center of the screen,
            transform.position = new Vector3(0.5f, 0.5f, 1.0f);

            //do not destroy this singleton when new levels are loaded
            DontDestroyOnLoad(this);

        }

	}


    void Update()
    {

        // Checked every frame, so the screen hides itself as soon as no level is loading.
        if (!Application.isLoadingLevel)
        {
            hide();
        }

    }


    //bring the screen to the font of everything else
    public static void show(){

        // Static calls made before any instance wakes, or after it is destroyed, do nothing.
        if (!InstanceExists())
        {
            return;
        }

        instance.guiTexture.enabled = true;

	}

    //move the screen behind everything else.
    public static void hide(){

        if (!InstanceExists())
        {
            return;
        }

        instance.guiTexture.enabled = false;

	}

    private static bool InstanceExists()
    {
        // Uses Unity's object truth test, so a destroyed instance also counts as missing.
        if (!instance)
        {
            return false;
        }

        return true;

    }

}
