/*
 * Deletes all entrances linked to a given door or card reader.
 */
namespace TS.Management.Lib.BusinessLayer.Interfaces;

public interface IEntranceService
{
    void DeleteAllByDoor(int doorId);
    void DeleteAllByCardreader(int readerId);
}
