///!!!!!!!!!Структура связки двух естественных

// пусть будет любое сочетание эл-ов




namespace Garvevia
{
    /// <summary>
    /// Pairs two Body objects with up to three AspectInfo values; all fields are public and can be
    /// changed after construction.
    /// </summary>
    public class BodyAsp
    {
        

        #region constructors
        

        /// <summary>
        /// The constructor does not check any argument for null, and AIN and AIR stay null unless
        /// passed.
        /// </summary>
        public BodyAsp(Body pl1, Body pl2, AspectInfo ai, AspectInfo ain=null, AspectInfo air=null )
        {
            Obj1 = pl1;
            Obj2 = pl2;
            AI = ai;
            AIN = ain;
            AIR = air;
        }
        
        

        #endregion

        #region data members

        

        public Body Obj1;
        public Body Obj2;
        /// <summary>
        /// Set from the one required AspectInfo argument, while AIN and AIR may be null.
        /// </summary>
        public AspectInfo AI;
        public AspectInfo AIN;
        public AspectInfo AIR;

        #endregion
    }
}
