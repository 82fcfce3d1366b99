-- Replacement of the company's web service for this repository: sample rows for the start command.
-- 一个用户（登录名admin，密码123456，带签名图片）、同一工程V1、V2两个等待转PDF的任务单、三种材料、一个A3图幅的水印参数。可重复执行。
-- 图片是4x4像素的PNG。

USE dbo;

REPLACE INTO bridavel_def_user
    (USER_ID, LOGIN_NAME, PASS_WORD, NATIVE_NAME, v_OFFICE_MOBILE, site_phone, V_PHONE_EXT, FAX, PERSONAL_EMAIL, SIGNATURE_CONTENT)
VALUES
    (1, 'admin', '123456', '张三', '13800000000', '010-12345678', '801', '010-12345679', 'zhangsan@example.com',
     0x89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6338C1C000470CC4710051C30C81ED184E820000000049454E44AE426082);

REPLACE INTO bridavel_ps_sj_head
    (dj_no, project_no, project_code, project_name, project_version, phase, specialty_code, delegate_unit_name, specialty_task_name,
     is_specialty_disable, plan_end_date, participant_id, participant_name, current_state, wait_print_flag)
VALUES
    ('DJ2024001', 'P001', 'ZH01', '示例变电站工程', 'V1', '施工图设计', 'DQ', '示例供电公司', '电气一次',
     '否', '2024-12-31 00:00:00', '1', '张三', '设计编制', -1),
    ('DJ2024002', 'P001', 'ZH01', '示例变电站工程', 'V2', '施工图设计', 'DQ', '示例供电公司', '电气一次',
     '否', '2025-06-30 00:00:00', '1', '张三', '设计编制', -1);

DELETE FROM bridavel_ps_sj_activity WHERE dj_no IN ('DJ2024001', 'DJ2024002');
INSERT INTO bridavel_ps_sj_activity (dj_no, from_state_id, activity_by, acitivity_user_name, activity_date)
VALUES
    ('DJ2024001', '1203', '1', '张三', '2024-10-01 09:00:00'),
    ('DJ2024001', '1204', '1', '张三', '2024-10-02 09:00:00'),
    ('DJ2024001', '1205', '1', '张三', '2024-10-03 09:00:00'),
    ('DJ2024002', '1203', '1', '张三', '2025-04-01 09:00:00'),
    ('DJ2024002', '1204', '1', '张三', '2025-04-02 09:00:00'),
    ('DJ2024002', '1205', '1', '张三', '2025-04-03 09:00:00');

REPLACE INTO bridavel_def_material
    (m_id, m_code, m_name, m_desc, m_extend_code, m_extend_desc, m_unit_name, m_remark, m_category)
VALUES
    (1, 'DL-001', '电力电缆', 'YJV22-8.7/15kV-3x240', 'E01', '铠装', 'm', '', '电缆'),
    (2, 'JYZ-002', '支柱绝缘子', 'ZSW-40.5/8', 'E02', '瓷质', '只', '', '绝缘子'),
    (3, 'JD-003', '接地扁钢', '-60x6', 'E03', '热镀锌', 'm', '', '接地');

REPLACE INTO DWG_WATERMARK_PARAMETER
    (row_guid, map_code, center_flag, x_coor, y_coor, rotate_range, transparent_degree, zoom_scale, watermark_position)
VALUES
    ('00000000-0000-0000-0000-00000000a003', 'A3', -1, 0, 0, 45, 30, 100, 1);

REPLACE INTO FS_FILE (file_guid, instance_guid, file_kind, folder_id, file_name, file_extension, file_size, upload_date, delete_flag)
VALUES
    ('00000000-0000-0000-0000-0000000f0a03', '00000000-0000-0000-0000-00000000a003', 'WaterMark', NULL, 'watermark-a3.png', '.png', 73, NOW(), 0);

REPLACE INTO FS_FILECONTENT (file_guid, file_content)
VALUES
    ('00000000-0000-0000-0000-0000000f0a03',
     0x89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6338C1C000470CC4710051C30C81ED184E820000000049454E44AE426082);
