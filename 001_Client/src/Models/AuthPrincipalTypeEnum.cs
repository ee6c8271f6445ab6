/*
 * Lists three principal kinds: Application, User and MAT.
 */
using Authentication.Service.NSwag;

namespace Authentication.Client.Models;

public enum AuthPrincipalTypeEnum
{
    Application,
    User,
    MAT
}
