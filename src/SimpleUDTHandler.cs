using System.Linq;
using UnityEngine;
using Vuforia;

///instance of this class needs to be attached to the UserDefinedTargetBuilder game object in the scene graph
public class SimpleUDTHandler : MonoBehaviour, IUserDefinedTargetEventHandler
{

	public Texture2D Image;
	public ImageTargetBehaviour ImageTargetTemplate;
    
    private UserDefinedTargetBuildingBehaviour mTargetBuildingBehaviour;
    
    private ObjectTracker mObjectTracker;
    private DataSet mBuiltDataSet;
    private bool mUdtInitialized;
    
    ImageTargetBuilder.FrameQuality mFrameQuality = ImageTargetBuilder.FrameQuality.FRAME_QUALITY_NONE;
    
    
    public bool Unlocker = false;
    void Start () 
    {
        mTargetBuildingBehaviour = GetComponent<UserDefinedTargetBuildingBehaviour>();
        if (mTargetBuildingBehaviour)
        {
            mTargetBuildingBehaviour.RegisterEventHandler(this);
        }
    }
	
    #region IUserDefinedTargetEventHandler Implementation
    
    /// <summary>
    /// Called when UserDefinedTargetBuildingBehaviour has been initialized successfully
    /// </summary>
    public void OnInitialized()
    {
        mObjectTracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
        if (mObjectTracker != null)
        {
            // Create a new dataset
            mBuiltDataSet = mObjectTracker.CreateDataSet();
            // The dataset has to be active for built targets to be tracked; OnNewTrackableSource
            // deactivates it and reactivates it around its changes.
            mObjectTracker.ActivateDataSet(mBuiltDataSet);
            
            // Mark a flag to indicate that the UDT system is ready
            mUdtInitialized = true;
        }
    }


	/// <summary>
	/// This method will be called whenever a new quality assessment update is available
	/// </summary>
	public void OnFrameQualityChanged(ImageTargetBuilder.FrameQuality frameQuality)
	{
		mFrameQuality = frameQuality;
	}
	
	/// <summary>
    /// Called when a new Trackable Source has been created
    /// </summary>
    public void OnNewTrackableSource(TrackableSource trackableSource)
    {
		// first, deactivate the dataset
		mObjectTracker.DeactivateDataSet(mBuiltDataSet);
        
		// If the dataset reached the maximum number of Trackables,
		// destroy a deactivated one to make room for a new one
		if (mBuiltDataSet.HasReachedTrackableLimit())
		{
			// The lowest ID is taken as the oldest, and it is destroyed together with its game
			// object to free a slot for the new target.
			var trackables = mBuiltDataSet.GetTrackables();
			Trackable oldest = null;
			foreach (var tb in trackables)
			{
				// find the one with the lowest ID
				if (oldest == null || tb.ID < oldest.ID)
				{
					oldest = tb;
				}
			}
			
			if (oldest != null)
			{
				mBuiltDataSet.Destroy(oldest, true);
			}
		}
	
		// Then, create a new image target using the ImageTargetTemplate
		// Add it to the built dataset, thereby associating the trackable source with
		// the image target
		ImageTargetBehaviour newImageTargetBehaviour =
		(ImageTargetBehaviour)Instantiate(ImageTargetTemplate);
		// The dataset is still deactivated at this point; trackables are only added or destroyed
		// while it is inactive.
		mBuiltDataSet.CreateTrackable(trackableSource, newImageTargetBehaviour.gameObject);
		
		// finally reactivate the dataset
		mObjectTracker.ActivateDataSet(mBuiltDataSet);
    }
    #endregion IUserDefinedTargetEventHandler Implementation  
    
    
    #region PRIVATE_MEMBER_FUNCTIONS
    /// <summary>
    /// Uses the FrameQuality that the UserDefinedTargetBuilder exposes
    /// to determine when to build the new image target
    /// </summary>
    void OnGUI()
    {
        GUIStyle myButtonStyle = new GUIStyle(GUI.skin.button);

		GUI.skin.button.normal.background = Image;
		myButtonStyle.fontSize = 26;

		//Reset
	    if (GUI.Button(new Rect(0, 0 , Screen.width / 6, Screen.height / 8), "Reset", myButtonStyle)) 
		{
            Application.LoadLevel ("OPScreen");
            // Runs after LoadLevel is called; the level change takes effect after this frame, so
            // OmniData is still found here.
            GameObject.Find("OmniData").gameObject.GetComponent<OmniData>().SceneNumber = 1;
		}	

		// The Reset button is drawn even before the tracker is ready; the Augment button waits for
		// initialization.
		if (!mUdtInitialized)
        {
            return;
        }
        
        // Reading the quality from the FrameQualityChanged event is not
        // enough to determine weather the target can be built successfuly.
		// This box will appear if frames are the right quality
		if (mFrameQuality == ImageTargetBuilder.FrameQuality.FRAME_QUALITY_MEDIUM 
            ||  mFrameQuality == ImageTargetBuilder.FrameQuality.FRAME_QUALITY_HIGH)
        {
			// Shown only at medium or high frame quality, so the player cannot build from poor
			// frames.
			if (GUI.Button(new Rect(0,Screen.height / 8 , Screen.width / 6, Screen.height / 8), "Augment!", myButtonStyle))
				{
					BuildNewTarget();
					Unlocker = true;
				}
			}

    }
	
	/// <summary>
    /// Builds a new target based on the image target template.
    /// </summary>
    private void BuildNewTarget()
    {
        //Give the augmentation a name
		var name = "MyUserDefinedTarget" ;

		// start building the target with the specified name and using the template width
		mTargetBuildingBehaviour.BuildNewTarget(name, ImageTargetTemplate.GetSize().x); 
    }
    #endregion
}
