// Stand-in for the video plugin's player script: no decoding. It starts playing its file on Start
// and from then on gives a Texture2D named after the file as the video's picture.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour {

	public string m_strFileName;

	public enum MEDIAPLAYER_STATE { NOT_READY, PLAYING, PAUSED }

	MEDIAPLAYER_STATE m_CurrentState = MEDIAPLAYER_STATE.NOT_READY;
	Texture2D m_VideoTexture;

	void Start () {
		m_VideoTexture = new Texture2D (1, 1);
		m_VideoTexture.name = m_strFileName;
		m_CurrentState = MEDIAPLAYER_STATE.PLAYING;
	}

	public MEDIAPLAYER_STATE GetCurrentState () {
		return m_CurrentState;
	}

	public Texture2D GetVideoTexture () {
		return m_VideoTexture;
	}
}
