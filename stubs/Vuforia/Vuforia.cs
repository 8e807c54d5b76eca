// Stand-in for the Vuforia AR SDK: user-defined targets "built" from the camera's frames. There is
// no camera or tracking; the host sets the frame quality as the device would report it.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface IUserDefinedTargetEventHandler
    {
        void OnInitialized();
        void OnFrameQualityChanged(ImageTargetBuilder.FrameQuality frameQuality);
        void OnNewTrackableSource(TrackableSource trackableSource);
    }

    public class ImageTargetBuilder
    {
        public enum FrameQuality { FRAME_QUALITY_NONE, FRAME_QUALITY_LOW, FRAME_QUALITY_MEDIUM, FRAME_QUALITY_HIGH }

        /// <summary>The quality of the AR camera's frames, as the device reports it.</summary>
        public static FrameQuality CameraQuality;
    }

    public class TrackableSource { }

    public class Trackable
    {
        internal GameObject gameObject;

        public int ID { get; internal set; }
    }

    /// <summary>Initialises on its first frame, passes on changes of the frame quality, and hands a
    /// target asked for by BuildNewTarget to the handlers in the next frame.</summary>
    public class UserDefinedTargetBuildingBehaviour : MonoBehaviour
    {
        readonly List<IUserDefinedTargetEventHandler> handlers = new List<IUserDefinedTargetEventHandler>();
        bool initialized;
        ImageTargetBuilder.FrameQuality reported;
        TrackableSource building;

        public void RegisterEventHandler(IUserDefinedTargetEventHandler eventHandler)
        {
            handlers.Add(eventHandler);
        }

        public void BuildNewTarget(string targetName, float sceenSizeWidth)
        {
            building = new TrackableSource();
        }

        void Update()
        {
            TrackableSource source = building;
            building = null;
            foreach (IUserDefinedTargetEventHandler handler in handlers.ToArray())
            {
                if (!initialized) handler.OnInitialized();
                if (reported != ImageTargetBuilder.CameraQuality) handler.OnFrameQualityChanged(ImageTargetBuilder.CameraQuality);
                if (source != null) handler.OnNewTrackableSource(source);
            }
            initialized = true;
            reported = ImageTargetBuilder.CameraQuality;
        }
    }

    public class TrackerManager
    {
        public static readonly TrackerManager Instance = new TrackerManager();
        readonly ObjectTracker objectTracker = new ObjectTracker();

        public T GetTracker<T>() where T : class { return objectTracker as T; }
    }

    public class ObjectTracker
    {
        public DataSet CreateDataSet() { return new DataSet(); }

        public bool ActivateDataSet(DataSet dataSet) { return dataSet.active = true; }

        public bool DeactivateDataSet(DataSet dataSet) { dataSet.active = false; return true; }
    }

    public class DataSet
    {
        const int TrackableLimit = 3;
        readonly List<Trackable> trackables = new List<Trackable>();
        int nextId = 1;
        internal bool active;

        /// <summary>Binds the game object to a new trackable with the next ID.</summary>
        public Trackable CreateTrackable(TrackableSource trackableSource, GameObject gameObject)
        {
            Trackable trackable = new Trackable { ID = nextId++, gameObject = gameObject };
            trackables.Add(trackable);
            return trackable;
        }

        public bool HasReachedTrackableLimit() { return trackables.Count >= TrackableLimit; }

        public IEnumerable<Trackable> GetTrackables() { return trackables.ToArray(); }

        public bool Destroy(Trackable trackable, bool destroyGameObject)
        {
            if (destroyGameObject) Object.Destroy(trackable.gameObject);
            return trackables.Remove(trackable);
        }
    }

    public class ImageTargetBehaviour : MonoBehaviour
    {
        Vector2 mSize = new Vector2(1, 1);

        public Vector2 GetSize() { return mSize; }
    }

    public class BackgroundPlaneAbstractBehaviour : MonoBehaviour { }

    public class CloudRecoAbstractBehaviour : MonoBehaviour { }

    public class CylinderTargetAbstractBehaviour : MonoBehaviour { }
}
