using UnityEngine;


/// <summary>
/// Each of these enums has only NULL, which is also its default.
/// </summary>
public enum RewardedVideoNetwork

{

    NULL

}

public enum VideoNetwork

{

    NULL

}
