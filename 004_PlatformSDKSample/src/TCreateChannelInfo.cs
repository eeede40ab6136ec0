namespace PlatformSDKSample
{
    /// <summary>
    /// What a ViewCell needs to open a channel: the server, the camera and stream, the playback
    /// span in UTC time_t seconds, and the path of a local file.
    /// </summary>
    public struct TCreateChannelInfo
    {
        public string serverIP;
        public string serverUserName;
        public string serverPassword;
        public int serverPort;
        public string cameraID;
        public short streamIndex;
        public uint startTime;
        public uint endTime;
        public PlatformSDK.ECapabilityVersion capVersion;
        public bool useSSL;
        public string filePath;
    }
}
