/*
 * Two named actions, ADD and REMOVE, numbered 0 and 1.
 */
namespace xDistributor
{
    enum Disable_e
    {
        ADD,
        REMOVE
    };
}
