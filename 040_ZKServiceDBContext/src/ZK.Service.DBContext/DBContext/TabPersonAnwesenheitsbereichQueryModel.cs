/*
 * Carries a TAB_PERSON_ANWESENHEITSBEREICH row and a TAB_PERSON_ANWESENHEITCHECKIN row together as
 * one result; either property stays null unless set.
 */
namespace ZK.Service.DBContext
{
    public class TabPersonAnwesenheitsbereichQueryModel
    {
        public TAB_PERSON_ANWESENHEITSBEREICH PersonAnwesenheitsbereich { get; set; }

        public TAB_PERSON_ANWESENHEITCHECKIN PersonAnwesenheitCheckin { get; set; }
    }
}
