using UnityEngine;

/// <summary>
/// Forwards coil speeds and snap-off calls to the wrapped Chain and holds no state of its own. A
/// null chain fails only on first use.
/// </summary>
public class ChainController  {

    private Chain chain;

    public ChainController(Chain chain){
        this.chain=chain;
    }

    // speed for coiling motors
    public float coilASpeed {
        get {
            return chain.coilASpeed;
        }
        set {
            chain.coilASpeed = value;
        }
    }
    
    public float coilBSpeed {
        get {
            return chain.coilBSpeed;
        }
        set {
            chain.coilBSpeed = value;
        }
    }


    // snap off a link to fixation on closesto to t=0.0
    public void snapOffA(){
        chain.snapOffA();
    }

    // snap off a link to fixation on closesto to t=1.0
    public void snapOffB(){
        chain.snapOffB();
    }

}
