namespace TELLAVEL.VelvoVex
{
    /// <summary>
    /// The integration contract through which the host loads an integration such as DorveVo.
    /// </summary>
    public interface IVelvoVex
    {
    }
}
