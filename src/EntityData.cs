//角色数据
public class CharacterData : EntityData
{

}

//实体数据
public class EntityData
{

}


//玩家角色数据
public class MCharacterData : CharacterData
{

}
