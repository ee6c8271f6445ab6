/*
 * Declares process states from Unknown through Succeeded or Failed, and Tuercontroller categories,
 * both using zero for Unknown.
 */
namespace ZK.Client
{
    public enum ProcessStateEnum
    {
        
        Unknown = 0,
        
        Created = 1,
        
        Running = 2,
        
        Succeeded = 3,
        
        Failed = 4,
        
    }
    
    public enum TuercontrollerCategoryTypeEnum
    {
        
        Unknown = 0,
        
        TCK = 1,
        
        DORDALIX = 2,
        
    }
}
