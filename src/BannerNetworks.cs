/*
 * Declares the banner network choices, whose only member is NULL, and the two banner positions,
 * TOP and BOTTOM.
 */
using UnityEngine;


 

public enum BannerNetwork

{

    NULL, 

}

 

public enum BannerPosition

{

    TOP, BOTTOM,

}
