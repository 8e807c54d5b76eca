/*
 * Each frame, while the source MediaPlayerCtrl is playing or paused, copies its video texture onto
 * this object's MeshRenderer material. The copy is skipped when there is no source, the texture is
 * null, or it is already assigned.
 */
using UnityEngine;

public class VideoCopyTexture : MonoBehaviour {
	public MediaPlayerCtrl m_srcVideo;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (m_srcVideo != null) {
			MediaPlayerCtrl.MEDIAPLAYER_STATE _state;
			_state = m_srcVideo.GetCurrentState ();
			if (_state == MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED 
			    || _state == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING) {
				if(m_srcVideo.GetVideoTexture() != null && 
				         transform.GetComponent<MeshRenderer>().material.mainTexture != m_srcVideo.GetVideoTexture())
					transform.GetComponent<MeshRenderer>().material.mainTexture = m_srcVideo.GetVideoTexture ();
			}
		}
	}
}
